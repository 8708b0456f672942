using System.Collections.Generic;

namespace ShopBox.Models
{
    public interface ISignup
    {
        void signupppInfo(SignupInfo sUI);
        bool changeeeInfo(SignupInfo sUI);
        int signupPic(int userID, string path);
        void logggout(int userID);
        List<User> signin(SignInPurpose signinObj);
        UserProfile profileUser(int id);
        MerchantProfile merchantProfile(int id);
        List<User> getUser(int userID);
    }
}
