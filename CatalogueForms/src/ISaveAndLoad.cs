/*
 * Platform storage for catalogue data as raw bytes: an existence check, async and synchronous
 * reads, and two async saves returning a bool.
 */
using System;
using System.Threading.Tasks;

namespace CatalogueForms
{
    public interface ISaveAndLoad
    {
        Task GetDataFromFileAsync(AsyncCallback callback, ErrorCallback error);
        Task<bool> SaveDataFromFileAsync(byte[] data);
        Task<bool> SaveCurrentDataAsync(byte[] data);
        bool IsFileExist();
        byte[] GetDataFromFile();
    }
}
