/*
 * Has no state of its own; constructing it only runs HierarhyUpdate once.
 */
using DTO.Models;

namespace CatalogueForms.ViewModel
{
    public class NavigationViewModel : BaseViewModel
    {
        public NavigationViewModel() 
        {
            Init();
        }

        private void Init()
        {
            HierarhyUpdate();
        }
    }

}
