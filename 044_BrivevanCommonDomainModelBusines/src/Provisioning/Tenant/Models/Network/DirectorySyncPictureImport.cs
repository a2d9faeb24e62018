/*
 * Serializable picture-import settings, whose PicturePriorities list holds import sources that
 * compare and hash by SourceKey alone, so lookups treat two entries with one key as the same
 * source.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public class DirectorySyncPictureImportSource
    {
        [DataMember]
        public int? Priority { get; set; }

        [DataMember]
        public string SourceKey { get; set; }

        [DataMember]
        public string SourceName { get; set; }

        /// <summary>
        /// False for null or any other type; otherwise only SourceKey counts, so {Priority 1, "A"}
        /// equals {Priority 5, "A"}, and two null keys are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var sourceToCompare = obj as DirectorySyncPictureImportSource;
            if (sourceToCompare == null)
                return false;

            return sourceToCompare.SourceKey == this.SourceKey;
        }

        /// <summary>
        /// A null key hashes to 0, which keeps the hash consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.SourceKey == null ? 0 : this.SourceKey.GetHashCode();
        }
        /// <summary>
        /// Formats as "Priority : SourceKey", for example "2 : A"; a null Priority leaves " : A".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} : {1}", this.Priority, this.SourceKey); 
        }
    }
    [DataContract]
    public  class DirectorySyncPictureImport
    {

        /// <summary>
        /// Gets or sets whether importing picture files is enabled.
        /// </summary>
        [DataMember]
        public bool? IsImportPictureFilesEnabled { get; set; }


        [DataMember]
        public string PictureFilePath { get; set; }

        /// <summary>
        /// The SQL Import Source Key
        /// </summary>
        [DataMember]
        public string SqlKey { get; set; }



        /// <summary>
        /// Gets or sets the picture import sources by priority.
        /// </summary>
        [DataMember]
        public List<DirectorySyncPictureImportSource> PicturePriorities { get; set; }
    }
}
