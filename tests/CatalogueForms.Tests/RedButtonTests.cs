using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class RedButtonTests
    {
        [Fact]
        public void SmsSettingsAreKeptAndTheRedButtonOpensTheMessagingAppWithThemOrDials112()
        {
            var data = App.NewDataFolder();
            var device = App.StartAccepted(data);
            device.Run("contact Мама +375291112233");
            device.Run("item item_list 6");
            device.Run("item item_list 0");
            device.Run("tap Settings_RadioButton_OnlySMS");
            device.Run("tap Settings_Button_SetOnlySmsNumber1");
            device.Run("tap button_dialog_editable_cotact");
            device.Run("result OK content://com.android.contacts/contacts/1");
            device.Run("tap Button_DialogEditable_Ok");
            device.Run("tap Settings_Button_SetOnlySmsText");
            device.Run("type edittext_dialog_editable_text Пожар, нужна помощь");
            device.Run("tap Button_DialogEditable_Ok");
            device.Quit();

            device = App.StartAccepted(data);
            device.Run("item item_list 6");
            device.Run("item item_list 0");
            var screen = device.Run("screen");
            Assert.Contains("Settings_RadioButton_OnlySMS RadioButton \"\" (checked)", screen);
            Assert.Contains("Settings_TextView_OnlySMSNumberHint TextView \"+375291112233\"", screen);
            Assert.Contains("Settings_TextView_OnlySmsNumberTextValue TextView \"Пожар, нужна помощь\"", screen);
            device.Run("back");
            device.Run("back");

            device.Run("tap redButton");
            Assert.Contains("intent: android.intent.action.VIEW type=vnd.android-dir/mms-sms address=+375291112233 sms_body=Пожар, нужна помощь", device.Run("tap redbuttondialog_emergency2_button"));
            device.Run("tap redButton");
            Assert.Contains("intent: android.intent.action.DIAL tel:112", device.Run("tap redbuttondialog_emergency1_button"));
            device.Quit();
        }

        [Fact]
        public void ACallNumberIsRefusedEmptyAndOnceSetTheRedButtonDialsIt()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 6");
            device.Run("item item_list 0");
            device.Run("tap Settings_RadioButton_Call");
            device.Run("tap Settings_Button_SetNumberPredefindNumber");
            Assert.Contains("edittext_dialog_editable_text EditText \"+375\"", device.Run("screen"));
            device.Run("tap Button_DialogEditable_Ok");
            Assert.Contains("Settings_Button_SetNumberPredefindNumber Button \"Добавить номер\"", device.Run("screen"));

            device.Run("tap Settings_Button_SetNumberPredefindNumber");
            device.Run("type edittext_dialog_editable_text +375447654321");
            device.Run("tap Button_DialogEditable_Ok");
            device.Run("back");
            device.Run("back");
            device.Run("tap redButton");
            Assert.Contains("intent: android.intent.action.DIAL tel:+375447654321", device.Run("tap redbuttondialog_emergency2_button"));
            device.Quit();
        }
    }
}
