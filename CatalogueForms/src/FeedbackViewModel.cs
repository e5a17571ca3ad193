/*
 * Sends a feedback form through Model.DataService and reports the outcome later through events.
 * MessageSended carries the server's reply, and MessageError carries a fixed text when the reply
 * is null or the request fails. SendMessage itself returns a placeholder string at once, before
 * any reply arrives.
 */
using DTO.Models;

namespace CatalogueForms
{
    public class FeedbackViewModel : BaseViewModel
    {
        public Galnoria_ItemsTM CurrentItem { get; set; }
        public FeedbackViewModel()
        {
            // The current item is read once here, so a later change to Model.Instance.CurrentItem
            // is not seen by this view model.
            CurrentItem = Model.Instance.CurrentItem;
        }

        public delegate void MessageDelegate(string status);
        public event MessageDelegate MessageSended;
        public event MessageDelegate MessageError;

        public string SendMessage(FeedBackForm message)
        {
            Model.DataService.SendMessage(new RequestCallback<string>((result) =>
            {
                if (result == null)
                {
                    if (MessageError != null)
                        MessageError("нет связи с сервером");
                }
                else
                {
                    if (MessageSended != null)
                    {
                        MessageSended(result);
                    }
                }
            }),
            new ErrorCallback((error) =>
            {
                if (MessageError != null)
                        MessageError("server error. Please, try again");
            }),
            message);

            return "in proccess";
        }
    }
}
