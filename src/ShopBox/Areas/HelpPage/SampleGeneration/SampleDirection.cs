/*
 * Two-valued enum that separates Request from Response, so any code that switches on it must
 * handle both.
 */
namespace ShopBox.Areas.HelpPage {
    public enum SampleDirection {
        Request,
        Response
    }
}
