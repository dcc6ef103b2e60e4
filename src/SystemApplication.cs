/*
 * Entity with an integer key plus creation and last-modification timestamps.
 */
using System;

namespace GALREVAN.ApplicationMng.Entities
{
    public class SystemApplication
    {
        public int Id { get; set; }
        public DateTime CreatedOnDate { get; set; }
        public DateTime LastModifiedOnDate { get; set; }
    }
}
