/*
 * Lets shared code run actions and show toast messages on the UI thread.
 */
using System;

namespace CatalogueForms
{
    public interface IRunOnUi
    {
        void Run(Action a);

        void ShowToastOnMainThread(string str);
    }
}
