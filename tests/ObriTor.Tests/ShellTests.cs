/*
 * Checks that MainViewModel follows messages on MvvmLight's default Messenger. A login shows the
 * tab panel, activity messages set and clear IsActive, and the logout command brings back the
 * login control and flips MainLoginViewModel's flags.
 */
using GalaSoft.MvvmLight.Messaging;
using ObriTor.UIMessages;
using ObriTor.ViewModel;
using Xunit;

namespace ObriTor.Tests
{
    /// <summary>
    /// Tests in the Program collection share one fixture and run one after another, so view model
    /// state can carry from one test to the next.
    /// </summary>
    [Collection("Program")]
    public class ShellTests
    {
        private readonly ProgramFixture _program;

        public ShellTests(ProgramFixture program)
        {
            _program = program;
        }

        [Fact]
        public void Shell_follows_login_activity_and_logout()
        {
            // The view models are fetched before any message is sent, so they already exist to
            // receive it.
            MainViewModel main = _program.Locator.MainView;
            MainLoginViewModel mainLogin = _program.Locator.MainLoginView;

            Messenger.Default.Send(new LoginMessage());
            Assert.True(main.TabPanelVisiblity);
            Assert.False(main.MainLoginControlVisiblity);

            Messenger.Default.Send(new ActivityMessage { IsActive = true });
            Assert.True(main.IsActive);
            Messenger.Default.Send(new ActivityMessage { IsActive = false });
            Assert.False(main.IsActive);

            _program.Locator.LogoutControlView.LogoutCommand.Execute(null);
            Assert.True(main.MainLoginControlVisiblity);
            Assert.False(main.TabPanelVisiblity);
            Assert.True(mainLogin.IsLogOut);
            Assert.False(mainLogin.IsLogIn);
        }
    }
}
