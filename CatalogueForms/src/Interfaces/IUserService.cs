/*
 * Stores, reads and clears the current user, and can log the user in again.
 */
using DTO.Models;

namespace CatalogueForms.Interfaces
{
    public interface IUserService
    {
        UserModel GetUser();
        void SaveUser(UserModel model);
        void Logout();

        void ReloginUser();

    }
}
