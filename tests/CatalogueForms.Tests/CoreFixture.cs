using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CatalogueForms;
using CatalogueForms.Interfaces;
using DTO.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CatalogueForms.Tests
{
    /// <summary>
    /// The platform parts the core is handed, kept in memory, and a fresh model for each test.
    /// </summary>
    public class CoreFixture : ISaveAndLoad, IRunOnUi, IUserService, IRequest
    {
        public byte[] Saved;
        public UserModel User = new UserModel { UserCode = "" };
        /// <summary>Replies by server method name ("GetAll", "getInfo:msg", ...).</summary>
        public Dictionary<string, Func<object, object>> Replies = new Dictionary<string, Func<object, object>>();

        public CoreFixture()
        {
            Model.FileHelper = this;
            Model.RunOnUI = this;
            Model.UserService = this;
            Model.DataService = new DataService("http://m.catalogue.example", ".php", this);
            MessagesModel.DataService = new MessagesDataService("http://app.catalogue.example", ".php", this);
            Model.Instance = null;
        }

        public static Galnoria_CategoriesTM Category(int id, int parentId, string name, int ordering = 0)
        {
            return new Galnoria_CategoriesTM { Id = id, ParentId = parentId, Name = name, Ordering = ordering };
        }

        public static Galnoria_ItemsTM Item(int id, int catId, string name, int ordering = 0, string description = null)
        {
            return new Galnoria_ItemsTM { Id = id, CatId = catId, Name = name, Ordering = ordering, Description = description };
        }

        public Task GetDataFromFileAsync(AsyncCallback callback, ErrorCallback error)
        {
            callback(new DataResult(Saved));
            return Task.CompletedTask;
        }

        public Task<bool> SaveDataFromFileAsync(byte[] data)
        {
            Saved = data;
            return Task.FromResult(true);
        }

        public Task<bool> SaveCurrentDataAsync(byte[] data)
        {
            return SaveDataFromFileAsync(data);
        }

        public bool IsFileExist() { return Saved != null; }

        public byte[] GetDataFromFile() { return Saved; }

        /// <summary>True while an action handed to the UI thread runs.</summary>
        public bool OnUi;

        public void Run(Action a) { OnUi = true; a(); OnUi = false; }

        public void ShowToastOnMainThread(string str) { }

        public UserModel GetUser() { return User; }

        public void SaveUser(UserModel model) { User = model; }

        public void Logout() { User = new UserModel { UserCode = "" }; }

        public void ReloginUser() { }

        public void Request<T>(RequestCallback<T> callback, ErrorCallback errorCallback, string url, object param = null, int retryCount = 1)
        {
            var parts = url.Split('?');
            var method = parts[0].Substring(parts[0].LastIndexOf('/') + 1).Replace(".php", "");
            if (parts.Length > 1 && parts[1].StartsWith("screen="))
                method += ":" + parts[1].Split('&')[0].Substring(7);
            Func<object, object> reply;
            if (Replies.TryGetValue(method, out reply))
                callback((T)reply(param));
            else
                errorCallback(new Exception("no reply for " + method));
        }

        public void SendBytes<T>(RequestCallback<T> callback, ErrorCallback errorCallback, string url, byte[] param = null, int retryCount = 1)
        {
            Request(callback, errorCallback, url, param, retryCount);
        }

        public void RequestParams<T>(RequestCallback<T> callback, ErrorCallback errorCallback, string url, Dictionary<string, string> param = null, int retryCount = 1)
        {
            Request(callback, errorCallback, url, param, retryCount);
        }
    }
}
