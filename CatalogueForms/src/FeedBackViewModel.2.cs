/*
 * Sends a feedback form through DataService and reports the outcome through two events rather than
 * the return value, which is a fixed string returned before the send finishes. A non-null result
 * raises MessageSended with that result. A null result or an error callback raises MessageError
 * with a fixed message.
 */
using System;
using DTO.Models;

namespace CatalogueForms
{
    public class FeedBackViewModel:BaseViewModel
    {
        #region Sending message

        public Galnoria_ItemsTM CurrentItem { get; set; }

        public FeedBackViewModel()
        {
            // Copies the shared model's current item once, at construction; later changes to the
            // model's item are not picked up.
            CurrentItem = Model.Instance.CurrentItem;
        }

        public delegate void MessageDelegate(string status);

        public event MessageDelegate MessageSended;

        public event MessageDelegate MessageError;

        public string SendMessage(FeedBackForm message)
        {
            DataService.SendMessage(new RequestCallback<string>(delegate(string result)
            {
                if (result != null)
                {
                    if (MessageSended != null)
                    {
                        MessageSended(result);
                    }
                }
                else
                {
                    if (MessageError!=null)
                    {
                        MessageError("нет связи с сервером");
                    }
                }
            }),
            new ErrorCallback(delegate (Exception error)
            {
                if (MessageError != null)
                {
                    MessageError("server error. Please, try again");
                }
            }),
            message
            );


            return "in proccess";
        }
        #endregion

    }
}
