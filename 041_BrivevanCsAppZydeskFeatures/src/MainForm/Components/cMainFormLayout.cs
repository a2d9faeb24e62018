/*
 * Registers the main form's layout items with the per-user LayoutHandler, so loading a layout set
 * restores window dimensions and the view's placement. A suspender item hides the form and a
 * resumer item shows it again; the two are ordered by their LayoutFamily values, UNIQUE and
 * END_UNIQUE. Dock strips are cleared before a set loads, and the dimensions item is told once the
 * items are loaded. Nothing is registered when the supplied form is not a ZydeskForm.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
    class cMainFormLayout : FeatureComponent<cMainFormLayout>
    {
		private ZydeskForm form;
		private ZyDeskMainFormDimensions dimensions;
		
        /// <summary>
        /// Constructor
        /// </summary>
        public cMainFormLayout()
			: base()
        {
			RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
			RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			// The view handler below takes form.View, which cMdiViews sets.
			RequireFeatureComponent<cMdiViews, cMdiViews>();
        }

        /// <summary>
		/// Init
		/// </summary>
		/// <param name="data"></param>
        protected override void Init(out cMainFormLayout data)
        {
			LayoutHandler layouthandler = GetArgument<LayoutHandler>();
			IZydeskForm izydeskform = GetArgument<IZydeskForm>();
			
			data = this;
			form = izydeskform as ZydeskForm;
			
			// A form that is not a ZydeskForm leaves dimensions null and attaches no handlers, so
			// the handlers below never run against it.
			if (form != null) {
				dimensions = new ZyDeskMainFormDimensions(form, "zydeskmainformdimensions");
				layouthandler.Register(dimensions);
				
				ControlDesignerLayoutHandler viewhandler = new ControlDesignerLayoutHandler(form.View, "mdimainformview", LayoutFamily.MOVABLE);
				layouthandler.Register(viewhandler);
				
				form.RegisterLayoutHandler(layouthandler);
				// Clearing the dock strips before a set loads makes the loaded set start from
				// empty strips instead of adding to the old ones.
				layouthandler.BeforeLoad += layouthandler_BeforeLoad;
				layouthandler.Register(new MainFormSuspender(form));
				layouthandler.Register(new MainFormResumer(form));
				
				// Runs after the items are applied and tells the dimensions item that the layout
				// is finished.
				layouthandler.ItemsLoaded += layouthandler_ItemsLoaded;
			}
        }
        
        void layouthandler_ItemsLoaded(Brivevan.Cs.Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
        	dimensions.LayoutFinished();
        }

		void layouthandler_BeforeLoad(object sender, LayoutHandler.LayoutSetEventsArgs e)
		{
			form.ClearDockStrips();
		}
        private void layouthandler_BeforeLoadItems(Brivevan.Cs.Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
            if (form != null) {

            }
        }

        private void r0_ItemsLoaded(Brivevan.Cs.Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
			if (form != null && form.WindowState != System.Windows.Forms.FormWindowState.Minimized) {
			}
        }

        /// <summary>
        /// Hides the form to avoid visible changes to the layout when loading different layouts.
		/// Order of onehides/onerresume pair in mainformlayout should comply with the setting of OuterLayouteParam
        /// </summary>
        public class MainFormSuspender : ILayoutItem
        {
            private ZydeskForm form;

            public string LayoutIdentifier
            {
                get { return "mainformsuspender"; }
            }

            public LayoutFamily LayoutFamily
            {
                get { return LayoutFamily.UNIQUE; }
            }

            /// <summary>
            /// Carries no saved data: LayoutParam is always empty and ignores writes, so the item's
            /// only effect is hiding the form when Update runs.
            /// </summary>
            public string LayoutParam
            {
                get { return string.Empty; }
                set { }
            }

            public MainFormSuspender(ZydeskForm form)
            {
                this.form = form;
            }
			
			public void SetDefaultValues()
			{
			}

            /// <summary>
            /// Orders first by LayoutFamily. Two items of the same family are ordered by their
            /// runtime type's hash code, which gives a consistent order only within one run, and
            /// two items of the same type compare equal.
            /// </summary>
            public int CompareTo(ILayoutItem o)
            {
                if (LayoutFamily.Equals(o.LayoutFamily))
                {
                    return GetType().GetHashCode().CompareTo(o.GetType().GetHashCode());
                }
                return LayoutFamily.CompareTo(o.LayoutFamily);
            }
			
			public void Update()
			{
				Invoke.Hide(form);
			}
		}

        /// <summary>
        /// Shows the form again unless it is minimized.
		/// Order of onehides/onerresume pair in mainformlayout should comply with the setting of OuterLayouteParam
        /// </summary>
        public class MainFormResumer : ILayoutItem
        {
            private ZydeskForm form;

            public string LayoutIdentifier
            {
                get { return "mainformresumer"; }
            }

            public LayoutFamily LayoutFamily
            {
                get { return LayoutFamily.END_UNIQUE; }
            }

            public string LayoutParam
            {
                get { return string.Empty; }
                set { }
            }

            public MainFormResumer(ZydeskForm form)
            {
                this.form = form;
            }
			
			public void SetDefaultValues()
			{
			}

            public int CompareTo(ILayoutItem o)
            {
                if (LayoutFamily.Equals(o.LayoutFamily))
                {
                    return GetType().GetHashCode().CompareTo(o.GetType().GetHashCode());
                }
                return LayoutFamily.CompareTo(o.LayoutFamily);
            }
			
			public void Update()
			{
				// Show is skipped for a minimized form, so loading a layout while minimized does
				// not bring the window back.
				if (form.WindowState != System.Windows.Forms.FormWindowState.Minimized) {
					Invoke.Show(form);
				}
			}
		}

	}
}
