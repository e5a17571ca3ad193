using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using CatalogueForms.Droid;
using StandIn;
using Xunit;

namespace CatalogueForms.Tests
{
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<ServerFixture>
    {
    }

    /// <summary>
    /// Starts the app on the device as a new process would: the app's static state is cleared
    /// first, the data folder is the test's own.
    /// </summary>
    public static class App
    {
        public static string NewDataFolder()
        {
            return Directory.CreateTempSubdirectory("catalogue-test-").FullName;
        }

        public static Device Start(string dataFolder)
        {
            Model.Instance = null;
            Model.FileHelper = null;
            Model.FavouritesHelper = null;
            Model.FavouritesPicHelper = null;
            Model.UserPreference = null;
            Model.RunOnUI = null;
            MessagesModel.FileHelper = null;
            foreach (var name in new[] { "OnDataUpdated", "OnDataLoadedFromFile", "OnDataSaved" })
                Clear(typeof(Model), name);
            Clear(typeof(MessagesModel), "instance", "OnDataUpdated", "OnDataSaved");
            Clear(typeof(FavouritesController), "instance");
            Clear(typeof(PicFavouritesController), "instance");
            Clear(typeof(UserManager), "mInstance");
            Clear(typeof(ContextHolder), "mContext", "mCatalogActivityContext");
            Clear(typeof(SettingsController), "mInstance");
            var device = new Device(dataFolder);
            device.Start();
            return device;
        }

        /// <summary>
        /// Starts the app and, on a fresh install, accepts the licence and reads the instructions
        /// on their pages, as a user does; the catalogue is then on the screen.
        /// </summary>
        public static Device StartAccepted(string dataFolder)
        {
            var device = Start(dataFolder);
            if (Model.Instance.IsLicenseAccepted && Model.Instance.IsInstructionRead)
                return device;
            device.Run("tap License_linearLayout");
            device.Run("tap AcceptLic");
            Assert.IsType<CatalogActivity>(device.Current);
            return device;
        }

        /// <summary>The server's seed user (data/users.json), as a sign-in stores it.</summary>
        public static DTO.Models.UserModel SeedUser()
        {
            return new DTO.Models.UserModel { UserCode = "6f1c2a9e-4b7d-4e8a-9c3f-2d5b8a7e1f00", Phone = "+375291234567", UserId = 7, GroupsList = new List<DTO.Models.UserGroup>() };
        }

        private static void Clear(Type type, params string[] fields)
        {
            foreach (var field in fields)
                type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, null);
        }

        /// <summary>The first text of each row of a list on the screen.</summary>
        public static List<string> Rows(string screen, string listId)
        {
            var rows = new List<string>();
            var lines = screen.Split('\n').Select(l => l.TrimEnd('\r')).ToList();
            int start = lines.FindIndex(l => l.Trim().StartsWith(listId + " "));
            for (int i = start + 1; start >= 0 && i < lines.Count; i++)
            {
                var row = Regex.Match(lines[i], @"^\s+\d+: (.*)$");
                if (!row.Success)
                    break;
                rows.Add(row.Groups[1].Value.Split(" | ")[0]);
            }
            return rows;
        }

        public static string Title(string screen)
        {
            return Regex.Match(screen, "^\\w+ \"(.*)\"").Groups[1].Value;
        }
    }
}
