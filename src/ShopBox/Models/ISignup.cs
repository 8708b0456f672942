/*
 * Account contract for signing up, changing info, profile pictures, signing in and out, and
 * fetching profiles. signin and getUser return lists of User rather than a single user.
 */
using System.Collections.Generic;

namespace ShopBox.Models
{
    public interface ISignup
    {
        void signupInfo(SignupInfo sUI);
        bool changeInfo(SignupInfo sUI);
        int signupPic(int userID, string path);
        void logout(int userID);
        List<User> signin(SignInPurpose signinObj);
        UserProfile profileUser(int id);
        MerchantProfile merchantProfile(int id);
        List<User> getUser(int userID);
    }
}
