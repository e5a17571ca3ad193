/*
 * Recipient row: an id plus registration and device identifier strings.
 */
using System;

namespace DTO.Models
{
    public class Recipient
    {
        public virtual Int32 Id { get; set; }
        public virtual String RegistrationId { get; set; }
        public virtual String DeviceId { get; set; }
    }
}
