using Java.Lang;

namespace CatalogueForms.Droid
{
    public partial class ProductInfoView
    {
        /// <summary>
        /// The search button is on only while the typed query finds something in the catalogue.
        /// </summary>
        public async void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
            GlobalSearchButton.Enabled = await searchTask();
        }
    }
}
