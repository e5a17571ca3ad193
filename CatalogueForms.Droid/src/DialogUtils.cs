/*
 * Lets an AlertDialog builder take a plain C# Action as its cancel callback by wrapping the action
 * in a Java listener object.
 */
using System;
using Android.App;
using Android.Content;
using Java.Lang;

namespace CatalogueForms.Droid
{
    public static class DialogUtils
    {
        public static AlertDialog.Builder SetOnCancelListener(this AlertDialog.Builder builder, Action onCancel)
        {
            // The wrapper is an IDialogInterfaceOnCancelListener, so this call goes to the
            // builder's own overload and not back into this extension.
            return builder
                .SetOnCancelListener(new MyOnCancelListener(onCancel));
        }

        public class MyOnCancelListener : Java.Lang.Object, IDialogInterfaceOnCancelListener
        {
            private readonly Action _onCancel;

            public MyOnCancelListener(Action onCancel)
            {
                _onCancel = onCancel;
            }

            public void OnCancel(IDialogInterface @dialog)
            {
                _onCancel?.Invoke();
            }
        }
    }
}
