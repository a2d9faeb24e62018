/*
 * Nests the survey default settings with a URL, a key and two file strings; each member is omitted
 * from serialized output when null.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalSurveySettings
    {
        [DataMember(EmitDefaultValue = false)]
        public GlobalSurveyDefaultSettings DefaultSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SurveyUrl { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SurveyKey { get; set; }

        /// <summary>
        /// The 256-character limits on the two file strings take effect only under DataAnnotations
        /// validation; SurveyUrl and SurveyKey carry no length limit here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [StringLength(256)]
        public string SurveyInfoFile { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [StringLength(256)]
        public string SurveyPromptFile { get; set; }
    }
}
