/*
 * Carries one event as four optional strings, a payload of any type in Data and an optional list
 * of ResultMapping items, each omitted from the output while null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Procedures
{
   [DataContract]
   public class ZygoEvent
   {
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Type { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Id { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Action { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string DataName { get; set; }

      /// <summary>
      /// Typed as object, so the serialized shape of Data follows whatever runtime type is assigned
      /// to it.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public Object Data { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public List<ResultMapping> ResultMappings { get; set; }
   }
}
