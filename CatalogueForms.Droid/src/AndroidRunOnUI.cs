/*
 * Implements IRunOnUi on Android by posting actions to the main looper's message queue and passing
 * toast requests to ToastUtils.
 */
using Android.OS;
using System;

namespace CatalogueForms.Droid
{
    public class AndroidRunOnUI : IRunOnUi
    {
        public void Run(Action action)
        {
            new Handler(Looper.MainLooper).Post(action);
        }

        public void ShowToastOnMainThread(string str)
        {
            ToastUtils.ShowToastOnMainThread(str);
        }
    }
}
