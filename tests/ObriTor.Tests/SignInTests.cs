/*
 * Covers the sign-in checks without the UI threads. These are the login form's enable rule, the
 * server's answer to credentials, and the hand-over from login to the campaign step through a User
 * message with the "MainViewModel" token. It also covers the access-code and employee-type checks.
 * Server calls go through UserService to the test server, and the view models come from the shared
 * fixture's locator, so values such as PluginManager's CampUID stay set after a test.
 */
using GalaSoft.MvvmLight.Messaging;
using Evvavex.Core.BusinessLogic;
using Evvavex.Core.Model;
using Evvavex.Core.Services;
using ObriTor.ViewModel;
using Xunit;

namespace ObriTor.Tests
{
    /// <summary>
    /// Both sign-in steps, through the parts LogIn and ExecuteProceed call: their own threads
    /// need WPF and cannot run here.
    /// </summary>
    [Collection("Program")]
    public class SignInTests
    {
        private readonly ProgramFixture _program;

        public SignInTests(ProgramFixture program)
        {
            _program = program;
        }

        /// <summary>
        /// The first case passes despite capitals and a trailing space. A missing password, or a
        /// domain with no dot, leaves the command disabled.
        /// </summary>
        [Theory]
        [InlineData("Sample.User@Mail.Example ", "campaign-pass", true)]
        [InlineData("sample.user@mail.example", "", false)]
        [InlineData("sample.user@mail", "campaign-pass", false)]
        public void Login_is_enabled_for_a_valid_email_and_a_password(string email, string password, bool enabled)
        {
            LoginViewModel login = _program.Locator.LoginView;
            login.Email = email;
            login.Password = password;

            Assert.Equal(enabled, login.LoginCommand.CanExecute(null));
        }

        [Fact]
        public void Server_checks_the_credentials()
        {
            // The test server does not read type, so 0 only fills the field.
            User user = new UserService().Login("sample.user@mail.example", "campaign-pass", 0);

            Assert.Equal(101, user.MemberId);
            Assert.False(string.IsNullOrEmpty(user.Token));
            // A wrong password makes the server answer 401, which Login turns into null instead of
            // an exception.
            Assert.Null(new UserService().Login("sample.user@mail.example", "wrong-pass", 0));
        }

        [Fact]
        public void Signed_in_user_moves_the_login_screen_to_the_campaign_step()
        {
            MainLoginViewModel mainLogin = _program.Locator.MainLoginView;
            CampaignAccessViewModel access = _program.Locator.CampaignAccessView;
            // CampUID is set before the message because the campaign step copies it into
            // CampaignId when the user arrives.
            PluginManager.Instance.CampUID = "CAMP305";
            User user = new User { Token = "t", MemberId = 101 };

            // The token limits delivery to recipients registered under "MainViewModel". Both the
            // login screen and the campaign step react to this one message.
            Messenger.Default.Send(user, "MainViewModel");

            Assert.True(mainLogin.IsLogIn);
            Assert.False(mainLogin.IsLogOut);
            // Assert.Same shows that the campaign step keeps the very User object sent, not a
            // copy.
            Assert.Same(user, access.CurrentUser);
            Assert.Equal("CAMP305", access.CampaignId);
        }

        [Fact]
        public void Proceed_needs_both_fields()
        {
            CampaignAccessViewModel access = _program.Locator.CampaignAccessView;
            // With both fields filled Proceed is enabled; clearing the campaign id alone disables
            // it.
            access.AccessCode = "K7Q2X9";
            access.CampaignId = "CAMP228";
            Assert.True(access.ProceedCommand.CanExecute(null));

            access.CampaignId = "";
            Assert.False(access.ProceedCommand.CanExecute(null));
        }

        [Fact]
        public void Server_checks_the_access_code_and_the_employee_type()
        {
            UserService service = new UserService();

            // is_valid comes back as the string "true" or "false", not a bool.
            Assert.Equal("true", service.IsValidAccessCode("CAMP228", "K7Q2X9", 101, "sample.user@mail.example").is_valid);
            AccessCodeResponse wrong = service.IsValidAccessCode("CAMP228", "M3T8P4", 101, "sample.user@mail.example");
            Assert.Equal("false", wrong.is_valid);
            // The message names the check that failed, here the access code.
            Assert.Contains("access code", wrong.message);
            // The test server decides only by the employee type of member_id, so the same plugin
            // member id passes with 101 and fails with 102.
            Assert.True(service.IsValidEmployeeType(101, 101));
            Assert.False(service.IsValidEmployeeType(101, 102));
        }
    }
}
