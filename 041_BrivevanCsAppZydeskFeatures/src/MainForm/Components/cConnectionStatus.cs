/*
 * Creates the connection status indicator on the main form. Init prepares online and offline icons
 * suited to the status panel's background colour, registers the control with the form, localizes
 * it, starts it in online mode and gives it the form reference. Application close then calls Close
 * on it. AdjustBitmap turns an icon to grayscale and inverts it when the background is light.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
	public class cConnectionStatus : FeatureComponent<ConnectionStatus>
	{
		public cConnectionStatus()
			: base()
		{
			this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			this.RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
			this.RequirePreComponent<Controller.Controller, Controller.Components.cController>();
		}

		protected override void Init(out ConnectionStatus data)
		{
			// With as, a form that is not a ZydeskForm yields null, and the next use of mainform
			// then throws a NullReferenceException.
			ZydeskForm mainform = GetArgument<IZydeskForm>() as ZydeskForm;
			Language.Config.LanguageConfig langconf = GetArgument<Language.Config.LanguageConfig>();
			System.Drawing.Bitmap bmpOnline = AdjustBitmap(mainform.StatusPanelColor, Properties.Resources.connected);
			System.Drawing.Bitmap bmpOffline = AdjustBitmap(mainform.StatusPanelColor, Properties.Resources.disconnected);

			ConnectionStatus component = mainform.RegisterTControl<ConnectionStatus>(this);
			component.Localize(langconf);
			component.OfflineMode = false;
			component.SetBitmaps(bmpOnline, bmpOffline);
			component.MainForm = mainform;
			data = component;

			GetArgument<Controller.Controller>().ApplicationClose += cConnectionStatus_ApplicationClose;
		}

		void cConnectionStatus_ApplicationClose(object sender, EventArgs e)
		{
			Lib.Data.Log.LogOkTopLevel("CloseItem", "cConnectionStatus.cConnectionStatus_ApplicationClose");
			TData.Close();
		}


		private System.Drawing.Bitmap AdjustBitmap(System.Drawing.Color backColor, System.Drawing.Bitmap bmp)
		{
			Lib.Windows.Forms.GScaleIcon grayscale = new Lib.Windows.Forms.GScaleIcon(bmp);
			// The integer average of the three channels decides the case. White (255,255,255)
			// gives 255, which is above 125, so the icon is inverted. (120,130,125) gives 375/3 =
			// 125, which is not above 125, so the plain grayscale icon is kept.
			int brightness = (backColor.R + backColor.G + backColor.B) / 3;
			if (brightness > 125)
			{
				return grayscale.Invert().Bitmap;
			}
			else
			{
				return grayscale.Bitmap;
			}
		}
	}
}
