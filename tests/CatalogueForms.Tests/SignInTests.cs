using Android.Content;
using CatalogueForms.Droid;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class SignInTests
    {
        private static readonly string Code = App.SeedUser().UserCode;

        [Fact]
        public void AScannedCodeFromTheLinkSignsInToTheMessagesServerAndLogOutForgetsTheUser()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("open elrario://guid/?regid=");
            Assert.IsType<UserMailLoginActivity>(device.Current);
            device.Run("tap UserMailLogin_Button_ScanQR");
            device.Run("scan +" + Code);
            Assert.Contains("UserMailLogin_EditText_Phone EditText \"" + Code + "\"", device.Run("screen"));

            device.Run("tap UserMailLogin_Button_PhoneOk");
            Assert.Contains("Вы зарегистрированы. Ваши группы: \"Добровольцы\", \"Дежурные\"", device.Run("screen"));
            Assert.Equal(Code, MessagesModel.Instance.User.UserCode);
            device.Run("tap UserMailLogin_Button_Ok");
            Assert.IsType<CatalogActivity>(device.Current);
            Assert.Contains("Заступить на дежурство", App.Rows(device.Run("screen"), "item_list"));

            device.OnUiThread(() => device.Current.StartActivity(new Intent(device.Current, typeof(LogoutActivity))));
            Assert.Contains("Logout_TextView_Info2 TextView \"Вы вошли, ваши группы: \"Добровольцы\", \"Дежурные\"\"", device.Run("screen"));
            device.Run("tap Logout_Button_Logout2");
            Assert.False(MessagesModel.Instance.IsAuthorized);
            device.Quit();
        }

        [Fact]
        public void AnUnknownPhoneIsRefusedWithTheScreensMessageAndAKnownOneIsStoredForTheCatalogue()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("open elrario://guid/?bokk=");
            device.Run("type UserMailLogin_EditText_Phone 375290000000");
            device.Run("tap UserMailLogin_Button_PhoneOk");
            Assert.Contains("UserMailLogin_TextView_Error TextView \"Неправильный номер или код авторизации", device.Run("screen"));
            Assert.False(Model.UserService.GetUser().IsAuthorized());

            device.Run("type UserMailLogin_EditText_Phone 375291234567");
            device.Run("tap UserMailLogin_Button_PhoneOk");
            Assert.Contains("\"Добровольцы\", \"Дежурные\"", device.Run("screen"));
            Assert.Equal(Code, Model.UserService.GetUser().UserCode);
            device.Quit();
        }
    }
}
