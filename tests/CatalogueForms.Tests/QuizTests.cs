using System.Linq;
using System.Threading;
using CatalogueForms.Droid;
using CatalogueForms.Droid.Views.TestRating;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class QuizTests
    {
        /// <summary>"Первая помощь" under "Тесты": its test page.</summary>
        private static StandIn.Device OpenQuiz()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 1");
            device.Run("item item_list 0");
            return device;
        }

        /// <summary>The first question right, the second wrong, the third left unticked.</summary>
        private static string AnswerQuiz(StandIn.Device device)
        {
            device.Run("tap btnTestReply");
            device.Run("tap cb 0");
            device.Run("tap btn_reply");
            device.Run("tap nextBtn");
            device.Run("tap cb 1");
            device.Run("tap btn_reply");
            device.Run("tap nextBtn");
            device.Run("tap btn_reply");
            return device.Run("screen");
        }

        [Fact]
        public void AQuizAnsweredRightAndWrongShowsTheMatchingResult()
        {
            var device = OpenQuiz();

            Assert.Contains("dialog AlertDialog: Ваш результат: 33%", AnswerQuiz(device));
            device.Run("dialog 0");

            var screen = device.Run("screen");
            Assert.IsType<Droid.Views.CategoryDetailsActivity>(device.Current);
            Assert.Contains("Результат: 33%", screen);
            Assert.Contains("Правильных ответов : 1", screen);
            Assert.Contains("Неправильных ответов : 2", screen);
            device.Quit();
        }

        [Fact]
        public void TheTimeRunningOutMarksTheUnansweredQuestionsExpired()
        {
            var device = OpenQuiz();
            device.OnUiThread(() => Model.Instance.CurrentCategory.TestTime = 2);
            device.Run("tap btnTestReply");
            device.Run("tap cb 0");
            device.Run("tap btn_reply");

            Thread.Sleep(3500);
            Assert.Contains("dialog AlertDialog: Время истекло", device.Run("screen"));
            Assert.Equal(new[] { 2, 3, 3 }, Model.Instance.Items.Where(t => t.CatId == 39).OrderBy(t => t.Id).Select(t => t.QuestionStatus));
            device.Run("dialog 0");
            Assert.Contains("Результат: 33%", device.Run("screen"));
            device.Quit();
        }

        [Fact]
        public void AFinishedResultIsSentAndTheRatingListsItInItsPlace()
        {
            var device = OpenQuiz();
            AnswerQuiz(device);
            device.Run("dialog 0");

            device.Run("tap btnTestResult");
            device.Run("tap SocialNetworkSettings_LinearLayout_TwitterLogin");
            device.Run("signin 42 ivan_p");

            var screen = device.Run("screen");
            Assert.IsType<TestRatingActivity>(device.Current);
            Assert.Equal(new[] { "1", "2", "3" }, App.Rows(screen, "ListViewLayout"));
            Assert.Contains("3: 3 | ivan_p | 33%", screen.Replace("    2: ", "3: "));
            Assert.Contains("Вы занимаете 3 место", screen);
            device.Quit();
        }

        [Fact]
        public void SigningInStoresTheAccountAndSigningOutShowsTheSignedOutState()
        {
            var data = App.NewDataFolder();
            var device = App.StartAccepted(data);
            device.Run("item item_list 6");
            device.Run("item item_list 2");
            Assert.Contains("SocialNetworkSettings_LinearLayout_TwitterLogin", device.Run("screen"));
            device.Run("tap SocialNetworkSettings_LinearLayout_TwitterLogin");
            device.Run("signin 42 ivan_p");
            device.Quit();

            device = App.StartAccepted(data);
            device.Run("item item_list 6");
            device.Run("item item_list 2");
            var screen = device.Run("screen");
            Assert.Contains("SocialNetworkSettings_TextView_Logged TextView \"ivan_p\"", screen);
            Assert.DoesNotContain("SocialNetworkSettings_LinearLayout_TwitterLogin", screen);

            device.Run("tap SocialNetworkSettings_Button_Logout");
            screen = device.Run("screen");
            Assert.Contains("SocialNetworkSettings_LinearLayout_TwitterLogin", screen);
            Assert.DoesNotContain("ivan_p", screen);
            device.Quit();
        }

        [Fact]
        public void AVkSignInShowsTheVkAccountsNameAndAnUnknownIdStaysSignedOut()
        {
            var data = App.NewDataFolder();
            var device = App.StartAccepted(data);
            device.Run("item item_list 6");
            device.Run("item item_list 2");
            device.Run("tap SocialNetworkSettings_LinearLayout_VkLogin");
            device.Run("signin 999 nobody");
            Assert.Contains("SocialNetworkSettings_LinearLayout_VkLogin", device.Run("screen"));

            device.Run("tap SocialNetworkSettings_LinearLayout_VkLogin");
            device.Run("signin 77 masha");
            Assert.Contains("SocialNetworkSettings_TextView_Logged TextView \"Мария Иванова\"", device.Run("screen"));
            device.Quit();

            device = App.StartAccepted(data);
            device.Run("item item_list 6");
            device.Run("item item_list 2");
            var screen = device.Run("screen");
            Assert.Contains("SocialNetworkSettings_TextView_Logged TextView \"Мария Иванова\"", screen);
            Assert.DoesNotContain("SocialNetworkSettings_LinearLayout_VkLogin", screen);
            device.Quit();
        }

        [Fact]
        public void TheRatingOpenedWithoutATestShowsNoPlace()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.OnUiThread(() => device.Current.StartActivity(typeof(TestRatingActivity)));

            Assert.Contains("Вы еще не участвовали в рейтинге в этом месяце.", device.Run("screen"));
            device.Quit();
        }
    }
}
