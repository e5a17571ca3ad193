/*
 * Exposes the shared model's current item read-only, fetched anew on every access.
 */
using DTO.Models;

namespace CatalogueForms
{
    public class FullScreenTextViewModel : BaseViewModel
    {
        public Galnoria_ItemsTM CurrentItem
        {
            get { return Model.Instance.CurrentItem; }
        }
    }
}
