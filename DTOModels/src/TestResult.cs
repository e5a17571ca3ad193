/*
 * Records one user's result for a test. The social network type is stored as a short text code.
 * The parameterless constructor leaves every member at its default.
 */
using System;

namespace DTO.Models
{
    public class TestResult
    {
        public int TestId { get; set; }
        public int Time { get; set; }
        public int Percent { get; set; }
        public string UserName { get; set; }
        public string IdNetwork { get; set; }
        public string NetworkType { get; set; }
        public int Place { get; set; }
        public DateTime? TestDate { get; set; }

        /// <summary>
        /// The network type maps VKontakte to "VK", Facebook to "FB" and Twitter to "TW". Any other
        /// value, e.g. Error, leaves NetworkType null. TestDate is nullable, but this constructor
        /// always sets it.
        /// </summary>
        public TestResult(int testId, int time, int percent, string username, string idNetwork, SharedResources.SocialNetworksType type, DateTime dateTime)
        {
            this.TestId = testId;
            this.Time = time;
            this.Percent = percent;
            this.UserName = username;
            this.IdNetwork = idNetwork;
            switch (type) {
                case SharedResources.SocialNetworksType.VKontakte:
                    NetworkType = "VK";
                    break;
                case SharedResources.SocialNetworksType.Facebook:
                    NetworkType = "FB";
                    break;
                case SharedResources.SocialNetworksType.Twitter:
                    NetworkType = "TW";
                    break;
            }
            this.TestDate = dateTime;
        }

        /// <summary>
        /// Leaves NetworkType, UserName, IdNetwork and TestDate null and all numbers 0.
        /// </summary>
        public TestResult()
        {
        }
    }
}
