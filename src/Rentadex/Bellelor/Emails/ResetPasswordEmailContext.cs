/*
 * Carries the user name, used as recipient and greeting, and the new password that
 * ResetPasswordEmail writes into the body.
 */
namespace Rentadex.Bellelor.Emails
{
    public class ResetPasswordEmailContext
    {
        public string CustomerUserName { get; set; }
        public string NewPassword { get; set; }

        public ResetPasswordEmailContext(string customerUserName, string newPassword)
        {
            CustomerUserName = customerUserName;
            NewPassword = newPassword;
        }
    }
}
