/*
 * Wraps a DatePicker and a TodayDisplay inside an MDI child window. Most settings pass straight
 * through to the picker, and the picker's two events are raised again with the calendar as sender.
 * The constructor builds the controls, measures the picker's offsets inside panel1, wires the
 * handlers and loads localized day names from the LanguageConfig. Resizing panel1 then stretches
 * both controls using those offsets. Key presses arrive through MdiFormKeyDown and become picker
 * navigation, and clicking the today display or calling SelectToday makes today the only selected
 * date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;
using System.Drawing.Text;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Calendar
{
   public class Calendar : MdiChildForm
   {
      private const string logId = "Calendar";

      private PrivateFontCollection pfc;

      private TodayDisplay todayDisplay;
      private DatePicker datePicker;

      /// <summary>
      /// Offsets subtracted from panel1's size in panel1_Resize. caldiff is measured in the
      /// constructor, while toddiff keeps its empty value, so todayDisplay takes the full panel
      /// width.
      /// </summary>
      private Size caldiff = Size.Empty;
      private Size toddiff = Size.Empty;

      /// <summary>
      /// Raised with this calendar as sender whenever the picker's selected dates change; the
      /// arguments carry a copy of the new dates.
      /// </summary>
      public event CalendarEventHandler SelectionChanged;
      public event EventHandler SelectionStateChanged;

      /// <summary>
      /// Write-only: colours the picker, the today display and panel1 together. The form's own
      /// BackColor reaches the picker separately, through Calendar_BackColorChanged.
      /// </summary>
      public Color BackgroundColor
      {
         set
         {
            this.datePicker.BackColor = value;
            this.todayDisplay.BackColor = value;
            this.panel1.BackColor = value;
         }
      }
      public IEnumerable<DateTime> Selection
      {
         get
         {
            return datePicker.SelectedDates;
         }
      }
      public DatePicker DatePicker
      {
         get
         {
            return datePicker;
         }
      }
      public bool SingleVert
      {
         get
         {
            return datePicker.SingleVert;
         }
         set
         {
            datePicker.SingleVert = value;
         }
      }
      public bool SingleHorz
      {
         get
         {
            return datePicker.SingleHorz;
         }
         set
         {
            datePicker.SingleHorz = value;
         }
      }
      public DatePickerSelectionState SelectionState
      {
         get
         {
            return datePicker.SelectionState;
         }
         set
         {
            datePicker.SelectionState = value;
         }
      }
      public bool CanSelectWeekends
      {
         get
         {
            return datePicker.CanSelectWeekends;
         }
         set
         {
            datePicker.CanSelectWeekends = value;
         }
      }
      public System.Globalization.CultureInfo CurrentCulture
      {
         set
         {
            datePicker.CurrentCulture = value;
         }
      }
      /// <summary>
      /// The cast truncates the decimal toward zero, so 2.9 becomes 2, and a value outside the int
      /// range throws OverflowException.
      /// </summary>
      public decimal DaysSelection
      {
         set
         {
            datePicker.DaysSelection = (int)value;
         }
      }
      /// <summary>
      /// Converted the same way as DaysSelection.
      /// </summary>
      public decimal VacationSelection
      {
         set
         {
            datePicker.VacationSelection = (int)value;
         }
      }

      public Calendar( LanguageConfig languageconfig )
         : base(logId)
      {
         InitializeComponent();

         // A font loading failure is logged and swallowed, so the calendar still opens. The file
         // names have no directory, so they are looked up relative to the process's current
         // directory.
         try
         {
            pfc = new PrivateFontCollection();
            pfc.AddFontFile( "verdana.ttf" );
            pfc.AddFontFile( "verdanab.ttf" );
         }
         catch ( Exception e )
         {
            Log.LogExceptionMiddleLevel( logId, "Could not load embeddet verdana font", e );
         }


         // Measured after InitializeComponent has placed the controls. With the designer values
         // the picker's Left is 9 and the today display spans 6 to 36, which gives a width offset
         // of 9 and a height offset of 6 + 36 = 42.
         this.caldiff.Width = this.datePicker.Left;
         this.caldiff.Height = this.todayDisplay.Top + this.todayDisplay.Bottom;

         this.todayDisplay.Click += new EventHandler( todayDisplay_Click );

         this.datePicker.DateSelectionChanged += new DatePickerEventHandler( datePicker_DateSelectionChanged );
         this.datePicker.SelectionStateChanged += new EventHandler( datePicker_SelectionStateChanged );

         // Names are added in the order Sunday to Saturday, the same order as the System.DayOfWeek
         // values 0 to 6. The list is then cleared and reused for the today display's own set of
         // names.
         List<string> daynames = new List<string>();
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.calendar_sunday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.calendar_monday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.calendar_tuesday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.calendar_wednesday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.calendar_thursday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.calendar_friday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.calendar_saturday ) );
         this.datePicker.DayNames = daynames.ToArray();

         daynames.Clear();
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.todaydisplay_sunday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.todaydisplay_monday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.todaydisplay_tuesday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.todaydisplay_wednsday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.todaydisplay_thursday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.todaydisplay_friday ) );
         daynames.Add( languageconfig.EntryString( LanguageIdentifiers.todaydisplay_saturday ) );
         this.todayDisplay.dayNames = daynames.ToArray();

         this.Text = languageconfig.EntryString( LanguageIdentifiers.calendar_menuitem );

         // Subscribed last, after caldiff has been measured, because the handler subtracts those
         // offsets.
         this.panel1.Resize += new EventHandler( panel1_Resize );
      }


      /// <summary>
      /// Example: resizing panel1 to 300 by 400 with offsets 9 and 42 gives a picker of 291 by 358,
      /// and the today display becomes 300 wide.
      /// </summary>
      private void panel1_Resize( object sender, EventArgs e )
      {
         if ( this.datePicker != null && this.todayDisplay != null )
         {
            this.datePicker.Width = this.panel1.Width - this.caldiff.Width;
            this.datePicker.Height = this.panel1.Height - this.caldiff.Height;

            this.todayDisplay.Width = this.panel1.Width - this.toddiff.Width;

            this.datePicker.Size = new Size( this.datePicker.Width, this.datePicker.Height );
         }
      }

      /// <summary>
      /// Replaces any existing selection with today alone, the same as clicking the today display.
      /// </summary>
      internal void SelectToday()
      {
         this.datePicker.SelectedDates = new DateTime[] { DateTime.Today };
      }

      /// <summary>
      /// Code-driven versions of the arrow keys handled in Calendar_MdiFormKeyDown.
      /// </summary>
      internal void SelectLeft()
      {
         this.datePicker.SelectLeft();
      }

      internal void SelectRight()
      {
         this.datePicker.SelectRight();
      }

      internal void SelectUp()
      {
         this.datePicker.SelectUp();
      }

      internal void SelectDown()
      {
         this.datePicker.SelectDown();
      }

      #region Private Stuffs
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Calendar ) );
         this.datePicker = new DatePicker();
         this.todayDisplay = new TodayDisplay();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // panel1
         // 
         this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
         this.panel1.BackColor = System.Drawing.Color.White;
         this.panel1.Controls.Add( this.todayDisplay );
         this.panel1.Controls.Add( this.datePicker );
         this.panel1.Size = new System.Drawing.Size( 198, 272 );
         // 
         // datePicker
         // 
         this.datePicker.BackColorSelected = System.Drawing.Color.DarkGray;
         this.datePicker.CanSelectWeekends = true;
         this.datePicker.DaySize = new System.Drawing.Size( 16, 12 );
         this.datePicker.DaysSelection = 0;
         this.datePicker.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.datePicker.FontText = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
         this.datePicker.Location = new System.Drawing.Point( 9, 38 );
         this.datePicker.Margin = new System.Windows.Forms.Padding( 4 );
         this.datePicker.Name = "datePicker";
         this.datePicker.RectColorMouse = System.Drawing.Color.DarkGray;
         this.datePicker.SelectedDates = ( ( System.Collections.Generic.IEnumerable<System.DateTime> )( resources.GetObject( "datePicker.SelectedDates" ) ) );
         this.datePicker.Size = new System.Drawing.Size( 177, 222 );
         this.datePicker.TabIndex = 0;
         this.datePicker.TextColorSelected = System.Drawing.Color.White;
         this.datePicker.VacationSelection = 12;
         // 
         // todayDisplay
         // 
         this.todayDisplay.Location = new System.Drawing.Point( 10, 6 );
         this.todayDisplay.Name = "todayDisplay";
         this.todayDisplay.Size = new System.Drawing.Size( 176, 30 );
         this.todayDisplay.TabIndex = 1;
         // 
         // Calendar
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.ClientSize = new System.Drawing.Size( 200, 292 );
         this.DesignablesSizes = new int[0];
         this.DockPosition = Brivevan.Cs.Lib.Windows.Forms.DockPosition.Left;
         this.Name = logId;
         this.Text = logId;

         this.MdiFormKeyDown += new KeyEventHandler( Calendar_MdiFormKeyDown );
         this.BackColorChanged += new EventHandler( Calendar_BackColorChanged );

         this.panel1.ResumeLayout( false );
         this.ResumeLayout( false );

      }

      /// <summary>
      /// Keeps the picker's background and month background in step with the form's BackColor each
      /// time it changes.
      /// </summary>
      private void Calendar_BackColorChanged( object sender, EventArgs e )
      {
         this.datePicker.BackColor = this.BackColor;
         this.datePicker.BackColorMonth = this.BackColor;
      }

      private void Calendar_MdiFormKeyDown( object sender, KeyEventArgs e )
      {
         // KeyData includes modifier flags, so only keys pressed without modifiers match; for
         // example, Shift+Left is not Keys.Left and falls to default. Space calls SelectCurrent,
         // which has no public method of its own on this class.
         switch ( e.KeyData )
         {
            case Keys.Left:
               this.datePicker.SelectLeft();
               break;
            case Keys.Right:
               this.datePicker.SelectRight();
               break;
            case Keys.Up:
               this.datePicker.SelectUp();
               break;
            case Keys.Down:
               this.datePicker.SelectDown();
               break;
            case Keys.Space:
               this.datePicker.SelectCurrent();
               break;
            default:
               break;
         }
      }


      public void Ping()
      {
         this.datePicker.Ping();
      }
      #endregion


      #region Ereignishandler
      private void todayDisplay_Click( object sender, EventArgs e )
      {
         this.datePicker.SelectedDates = new DateTime[] { DateTime.Today };
      }

      /// <summary>
      /// The picker's dates are wrapped in CalendarEventArgs, which copies them, before the event
      /// is raised again.
      /// </summary>
      private void datePicker_DateSelectionChanged( object sender, DatePickerEventArgs e )
      {
         OnSelectedChanged( new CalendarEventArgs( e.DateTimes ) );
      }

      private void datePicker_SelectionStateChanged( object sender, EventArgs e )
      {
         OnSelectionStateChanged( e );
      }

      /// <summary>
      /// Does nothing when no handler is attached.
      /// </summary>
      private void OnSelectedChanged( CalendarEventArgs e )
      {
         if ( SelectionChanged != null )
         {
            SelectionChanged( this, e );
         }
      }

      private void OnSelectionStateChanged( EventArgs e )
      {
         if ( SelectionStateChanged != null )
            SelectionStateChanged( this, e );
      }
      #endregion
   }
}
