/*
 * Registers two license restrictions on LicenseConfig for the FeatureModule entries whose names
 * contain "_target". The ShowRestrictions restriction covers those modules plus CallAction_All.
 * The FunctionRestrictions restriction covers only the target modules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Brivevan.Cs.App.Zydesk.Features.License.Config;

namespace Brivevan.Cs.App.Zydesk.Features.License.Components
{
	class cTargetModuleRestrictions : FeatureComponent<cTargetModuleRestrictions>
	{
		/// <summary>
		/// The component is linked only to the Time license, although it depends on cLicenseConfig,
		/// which is linked to both Time and CallAction.
		/// </summary>
		public cTargetModuleRestrictions() : base(FeatureLicense.Time)
		{			
			RequireFeatureComponent<LicenseConfig, cLicenseConfig>();
		}

		protected override void Init(out cTargetModuleRestrictions data)
		{
			data = this;
						
			List<LicenseModule> TargetModules = new List<LicenseModule>();
            foreach (string name in Enum.GetNames(typeof(FeatureModule)))
            {
                if (name.ToLower().Contains("_target"))
                {
					// Matching ignores case. For example, a name Abc_Target becomes
					// LicenseModule("Abc_Target", "abc"), which keeps the name's original case but
					// lowercases the type.
					string[] entry = name.ToLower().Split('_'); //Name of type is before "_target" string.

					if (entry.Length > 1)
					{
						TargetModules.Add(new LicenseModule(name, entry[0]));
					}
                }
            }

			// The list is copied before CallAction_All is added, so only the show restriction
			// contains that entry.
			List<LicenseModule> TargetModulesRestrictCtrl = new List<LicenseModule>(TargetModules);
			TargetModules.Add(new LicenseModule(FeatureModule.CallAction_All.ToString(), "CallAction")); //CallAction special case.

			LicenseRestriction targetModulesRestriction = new LicenseRestriction(LicenseRestriction.Type.ShowRestrictions, TargetModules);
			LicenseRestriction targetAddRemoveRestriction = new LicenseRestriction(LicenseRestriction.Type.FunctionRestrictions, TargetModulesRestrictCtrl);

			LicenseConfig licConf = GetArgument<LicenseConfig>();
			licConf.AddLicenseRestriction(targetModulesRestriction);
			licConf.AddLicenseRestriction(targetAddRemoveRestriction);
		}
	}
}
