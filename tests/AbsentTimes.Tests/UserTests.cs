/*
 * Tests user accounts through the manager: name lookup, password change and check, the flags that
 * force or waive a password change, online marking, password quality, access logins, stored rights
 * and the static password crypter. Stored values are read back with Scalar to show what actually
 * lands in the tables.
 */
using System;
using System.IO;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Tallatix.Common;
using Xunit;

namespace AbsentTimes.Tests
{
    /// <summary>
    /// Users and their passwords.
    /// </summary>
    public class UserTests
    {
        private readonly TestCompany _company = new TestCompany("Company.sql");

        private IAbsentTimesManager Manager => _company.Manager<IAbsentTimesManager>();

        [Fact]
        public void ChangedPasswordIsCheckedAndStoredEncrypted()
        {
            Assert.Equal(8, Manager.UserNameToUserId("cschulz"));
            Assert.True(Manager.ChangeUserPassword(8, "Sommer-2026"));

            Assert.True(Manager.CheckPassword(8, "Sommer-2026"));
            Assert.False(Manager.CheckPassword(8, "Winter-2026"));
            // The stored value contains neither the clear text nor the EncodeString form, so user
            // passwords are stored differently from the access login tested below.
            var stored = (string)_company.Scalar("SELECT PASSWORD FROM LXG_USER WHERE USER_ID = 8");
            Assert.DoesNotContain("Sommer", stored);
            Assert.NotEqual(Encryption.EncodeString("Sommer-2026"), stored);
        }

        [Fact]
        public void EmptyPasswordIsCheckedAsDot()
        {
            // After an empty password is set, both null and '.' pass the check, while other text
            // fails.
            Assert.True(Manager.ChangeUserPassword(7, string.Empty));

            Assert.True(Manager.CheckPassword(7, null));
            Assert.True(Manager.CheckPassword(7, "."));
            Assert.False(Manager.CheckPassword(7, "x"));
        }

        [Fact]
        public void UserFlags()
        {
            Manager.ResetPasswordMustBeChanged(8);
            // Scalar returns the integer column as a long, hence 0L.
            Assert.Equal(0L, _company.Scalar("SELECT PWD_MUST_CHANGE FROM LXG_USER WHERE USER_ID = 8"));

            // The check still answers true after the reset and turns false only once the trusted
            // flag is set; user 7 stays true.
            Assert.True(Manager.CheckIfUserMustChangePassword(8));
            Manager.SetLannetraTrustedFlagTrue(8);
            Assert.False(Manager.CheckIfUserMustChangePassword(8));
            Assert.True(Manager.CheckIfUserMustChangePassword(7));

            // A name with an apostrophe marks no user and does not stop the next call; afterwards
            // only user 8 has OUSER set.
            Manager.SetOnlineUserFlag("o'brien");
            Manager.SetOnlineUserFlag("cschulz");
            Assert.Equal(1L, _company.Scalar("SELECT COUNT(*) FROM LXG_USER WHERE OUSER = 1"));
            Assert.Equal(1L, _company.Scalar("SELECT OUSER FROM LXG_USER WHERE USER_ID = 8"));
        }

        [Fact]
        public void PasswordQuality()
        {
            // Short lowercase text fails, and so does longer lowercase text; mixed case with a
            // symbol and digits passes.
            Assert.False(Manager.CheckForPasswordQuality("sommer"));
            Assert.False(Manager.CheckForPasswordQuality("sommersonne"));
            Assert.True(Manager.CheckForPasswordQuality("Sommer-2026"));
        }

        [Fact]
        public void ChangedAccessGrantsTheLoginWithTheEncodedPassword()
        {
            Assert.True(Manager.ChangeUserAccess(8, "It's-2026"));

            // The login is named U plus the user id and stores the EncodeString form of the
            // password, apostrophe included.
            Assert.Equal(Encryption.EncodeString("It's-2026"), _company.Scalar("SELECT PASSWORD FROM STANDIN_LOGIN WHERE LOGIN = 'U8'"));
        }

        [Fact]
        public void UserRightIsTheStoredValueOrZero()
        {
            _company.Execute("INSERT INTO LXG_USERRIGHT (USER_ID, RIGHT_ID, RIGHT_VALUE, IS_GROUP) VALUES (7, 12, 3, 0)");

            Assert.Equal(3, Manager.GetUserRight(7, 12));
            // A right with no stored row yields 0.
            Assert.Equal(0, Manager.GetUserRight(7, 13));
        }

        [Fact]
        public void PasswordCrypter()
        {
            // The crypter round-trips a value, returns a plain value passed to DecryptDbPassword
            // unchanged, and supplies a fixed login password.
            var encrypted = Tallatix.BusinessComponents.AbsentTimes.Objects.PasswordCrypter.EncryptDbPassword("geheim");

            Assert.NotEqual("geheim", encrypted);
            Assert.Equal("geheim", Tallatix.BusinessComponents.AbsentTimes.Objects.PasswordCrypter.DecryptDbPassword(encrypted));
            Assert.Equal("klartext", Tallatix.BusinessComponents.AbsentTimes.Objects.PasswordCrypter.DecryptDbPassword("klartext"));
            Assert.Equal("_login_", Tallatix.BusinessComponents.AbsentTimes.Objects.PasswordCrypter.GetLoginPassword());
        }
    }
}
