/*
 * Builds the painter that shows the phone state of operator lines in the Gantt view, from
 * localized status texts, status icons and a string formatter configuration. The constructor ties
 * the component to the Operator license and declares the backend and feature components whose data
 * is later read through GetArgument. AbortInit checks the license module map before Init runs.
 * Init then gathers the texts, icons and formatter config into one OperatorLineStatePainter.
 */
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Properties;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    using User = Brivevan.Cs.Mod.User.User;
	public class cOperatorLineStatePainter : FeatureComponent<OperatorLineStatePainter>
	{
		public cOperatorLineStatePainter()
            : base(new FeatureLicense[] { FeatureLicense.Operator })
		{
			// The language config and module map provider declared here are read back through
			// GetArgument, by Init and by AbortInit.
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
			RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();

			RequireFeatureComponent<IGant<User>, cGant>();
			RequireFeatureComponent<CallCenterUserProvider, cCallCenterUserProvider>();
            RequireFeatureComponent<StringFormatter.Config.Config, StringFormatter.Components.cConfig>();
		}

		protected override bool AbortInit
		{
			get
			{
				// True only when the module map lacks Operator_Gantt_Phone_Status_Column. When
				// that module is present, this returns false and init is not aborted.
				return false == GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Operator_Gantt_Phone_Status_Column);
			}
		}

		protected override void Init(out OperatorLineStatePainter data)
		{
				LanguageConfig lLC = GetArgument<LanguageConfig>();

				var lStringFormatter = GetArgument<StringFormatter.Config.Config>();
				// Arguments are positional: ten strings, then nine single icons, each group
				// sharing one type, so their order has to follow the OperatorLineStatePainter
				// constructor or texts and icons swap without a compile error. The three icon
				// arrays hold six ringing frames, four busy frames, and the same four busy frames
				// converted to gray scale.
				data = new OperatorLineStatePainter(
					GetArgument<CallCenterUserProvider>(),
					lLC.EntryString(LanguageIdentifiers.operator_phonestate_permanently_forwarded_to),
					lLC.EntryString(LanguageIdentifiers.operator_phonestate_calendar_forwarded_to),
					lLC.EntryString(LanguageIdentifiers.operator_phonestate_forwarded_to),
					lLC.EntryString(LanguageIdentifiers.operator_phonestate_forwarded_to_remote_office),
					lLC.EntryString(LanguageIdentifiers.operator_phonestate_no_calls),
					lLC.EntryString(LanguageIdentifiers.operator_phonestate_incoming),
					lLC.EntryString(LanguageIdentifiers.operator_phonestate_outgoing),
					lLC.EntryString(LanguageIdentifiers.operator_phonestate_disconnected),
					lLC.EntryString(LanguageIdentifiers.mobile),
                    lLC.EntryString(LanguageIdentifiers.operator_phonestate_do_not_disturb),
					new GScaleIcon(Resources.phonedisconnected),
					new GScaleIcon(Resources.phoneidle),
					new GScaleIcon(Resources.phonebusy),
					new GScaleIcon(Resources.Forwarding_12x12),
					new GScaleIcon(Resources.PermanentForwarding_12x12),
					new GScaleIcon(Resources.CalendarForwarding_12x12),
					new GScaleIcon(Resources.remote_office_forward),
					new GScaleIcon(Resources.phonednd),
					new GScaleIcon(Resources.DNDForwarding_12x12),
					new GScaleIcon[] { 
						new GScaleIcon(Resources.phoneringing0),
						new GScaleIcon(Resources.phoneringing1),
						new GScaleIcon(Resources.phoneringing2),
						new GScaleIcon(Resources.phoneringing3),
						new GScaleIcon(Resources.phoneringing4),
						new GScaleIcon(Resources.phoneringing5),
					},
					new GScaleIcon[] { 
						new GScaleIcon(Resources.phonebusy),
						new GScaleIcon(Resources.phonebusy1),
						new GScaleIcon(Resources.phonebusy2),
						new GScaleIcon(Resources.phonebusy3),
					},
					new GScaleIcon[] { 
						new GScaleIcon(Resources.phonebusy).ToGrayScale(),
						new GScaleIcon(Resources.phonebusy1).ToGrayScale(),
						new GScaleIcon(Resources.phonebusy2).ToGrayScale(),
						new GScaleIcon(Resources.phonebusy3).ToGrayScale(),
					},
					lStringFormatter );

		}

	}
}
