/*
 * Tests three Utilities helpers: email validation, the connection check, which follows whether the
 * fixture's server is up, and the map from lead folder names to status ids.
 */
using ObriTor.Helpers;
using Xunit;

namespace ObriTor.Tests
{
    [Collection("Program")]
    public class UtilitiesTests
    {
        private readonly ProgramFixture _program;

        public UtilitiesTests(ProgramFixture program)
        {
            _program = program;
        }

        [Theory]
        [InlineData("sample.user.mail.example")]
        [InlineData("sample user@mail.example")]
        public void IsValidEmail_refuses_an_address_without_at_sign_or_with_a_space(string email)
        {
            Assert.False(Utilities.IsValidEmail(email));
        }

        [Fact]
        public void CheckForInternetConnection_follows_the_server()
        {
            Assert.True(Utilities.CheckForInternetConnection());
            // Stopping the shared server makes the check fail. The finally block restarts it so
            // later tests in the collection can still reach it.
            _program.Server.Stop();
            try
            {
                Assert.False(Utilities.CheckForInternetConnection());
            }
            finally
            {
                _program.StartServer();
            }
        }

        [Fact]
        public void Folder_dictionary_maps_a_folder_to_the_status_of_the_same_name()
        {
            var dict = Utilities.evvavexFoldersLeadsStatusDict();

            // Status ids are strings, not numbers.
            Assert.Equal("7", dict["MEETING_DONE"]);
            Assert.Equal("10", dict["NO_SHOW"]);
            // A folder with no status of the same name has no entry at all rather than a default
            // value, so callers must check for the key before reading it.
            Assert.False(dict.ContainsKey("SCHEDULED"));
        }
    }
}
