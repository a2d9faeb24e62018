namespace Brivevan.Cs.Mod.SwitchMail {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    
    
    /// <summary>
    /// MailWindowControl
    /// </summary>
    public partial class MailWindowControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        
        #line 54 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Grid MainGrid;
        
        #line default
        #line hidden
        
        
        #line 612 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Grid LeftGrid;
        
        #line default
        #line hidden
        
        
        #line 618 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.RowDefinition TopLeftGridRow;
        
        #line default
        #line hidden
        
        
        #line 621 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.RowDefinition MiddleLeftGridRow;
        
        #line default
        #line hidden
        
        
        #line 625 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.RowDefinition BottomLeftGridRow;
        
        #line default
        #line hidden
        
        
        #line 658 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.DockPanel DockPanelHeader;
        
        #line default
        #line hidden
        
        
        #line 659 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Border AnswersButtonPanel;
        
        #line default
        #line hidden
        
        internal System.Windows.Controls.Primitives.UniformGrid UniformGridTop;
        
        internal System.Windows.Controls.Button ReplyButton;
        
        internal System.Windows.Controls.Button ReplyAllButton;
        
        internal System.Windows.Controls.Button ForwardButton;
        
        
        #line 795 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Border Headers;
        
        #line default
        #line hidden
        
        
        #line 800 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Label From;
        
        #line default
        #line hidden
        
        
        #line 802 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal TokenizedRichTextBox FromToken;
        
        #line default
        #line hidden
        
        
        #line 814 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Label To;
        
        #line default
        #line hidden
        
        
        #line 815 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.TextBox ToToken;
        
        #line default
        #line hidden
        
        
        #line 829 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Label Cc;
        
        #line default
        #line hidden
        
        
        #line 830 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.TextBox CcToken;
        
        #line default
        #line hidden
        
        
        #line 844 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Grid HeadersEdit;
        
        #line default
        #line hidden
        
        
        #line 852 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Button ToButton;
        
        #line default
        #line hidden
        
        
        #line 854 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.TextBox ToTokenEdit;
        
        #line default
        #line hidden
        
        
        #line 862 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Shapes.Path BtnArrow;
        
        #line default
        #line hidden
        
        
        #line 890 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Button CcButton;
        
        #line default
        #line hidden
        
        
        #line 892 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.ListBox ToTokenSuggestions;
        
        #line default
        #line hidden
        
        
        #line 900 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.TextBox CcTokenEdit;
        
        #line default
        #line hidden
        
        
        #line 907 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Button BccButton;
        
        #line default
        #line hidden
        
        
        #line 908 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.ListBox CcTokenSuggestions;
        
        #line default
        #line hidden
        
        
        #line 916 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.TextBox BccTokenEdit;
        
        #line default
        #line hidden
        
        
        #line 918 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Label SubjectLabelEditable;
        
        #line default
        #line hidden
        
        
        #line 920 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.ListBox BccTokenSuggestions;
        
        #line default
        #line hidden
        
        
        #line 928 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.TextBox SubjectTokenEdit;
        
        #line default
        #line hidden
        
        
        #line 936 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.CheckBox IncludOriginalAttachmentsCheckbox;
        
        #line default
        #line hidden
        
        
        #line 962 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Border SubjectLabelBorder;
        
        #line default
        #line hidden
        
        
        #line 964 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.TextBlock SubjectLabel;
        
        #line default
        #line hidden
        
        
        #line 980 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Border WpfHtmlEditorBorder;
        
        #line default
        #line hidden
        
        
        #line 993 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal SpiceLogic.WpfHtmlEditor.WpfHtmlEditor WpfHtmlEditor;
        
        #line default
        #line hidden
        
        
        #line 1006 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.ComboBox LanguageCombobox;
        
        #line default
        #line hidden
        
        
        #line 1044 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Border AttachmentBorder;
        
        #line default
        #line hidden
        
        
        #line 1061 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.ComboBox AttachmentComboBox;
        
        #line default
        #line hidden
        
        
        #line 1080 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Border OwnAttachmentBorder;
        
        #line default
        #line hidden
        
        
        #line 1082 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Primitives.UniformGrid OwnAttachmentGrid;
        
        #line default
        #line hidden
        
        
        #line 1128 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Button SendButton;
        
        #line default
        #line hidden
        
        
        #line 1131 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Button CloseButton;
        
        #line default
        #line hidden
        
        
        #line 1134 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Button SpamButton;
        
        #line default
        #line hidden
        
        
        #line 1137 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Button PostponeButton;
        
        #line default
        #line hidden
        
        
        #line 1139 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.ProgressBar SendingProgress;
        
        #line default
        #line hidden
        
        
        #line 1145 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.ProgressBar ReceivingProgress;
        
        #line default
        #line hidden
        
        
        #line 1158 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.RowDefinition ActiveEmailRow;
        
        #line default
        #line hidden
        
        
        #line 1163 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal MailInfoControl MailInfo;
        
        #line default
        #line hidden
        
        
        #line 1184 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal Brivevan.Cs.Lib.WpfControls.StandardMessageControl StandardEmailMessage;
        
        #line default
        #line hidden
        
        
        #line 1197 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.ComboBox AgentTransferBox1;
        
        #line default
        #line hidden
        
        
        #line 1208 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
        internal System.Windows.Controls.Button TransferButton;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Brivevan.Cs.Mod.SwitchMail;component/mailwindowcontrol.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.MainGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 2:
            this.LeftGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 3:
            this.TopLeftGridRow = ((System.Windows.Controls.RowDefinition)(target));
            return;
            case 4:
            this.MiddleLeftGridRow = ((System.Windows.Controls.RowDefinition)(target));
            return;
            case 5:
            this.BottomLeftGridRow = ((System.Windows.Controls.RowDefinition)(target));
            return;
            case 6:
            this.DockPanelHeader = ((System.Windows.Controls.DockPanel)(target));
            return;
            case 7:
            this.AnswersButtonPanel = ((System.Windows.Controls.Border)(target));
            return;
            case 8:
            this.UniformGridTop = ((System.Windows.Controls.Primitives.UniformGrid)(target));
            return;
            case 9:
            this.ReplyButton = ((System.Windows.Controls.Button)(target));
            this.ReplyButton.Click += new System.Windows.RoutedEventHandler(this.ReplyButton_Click);
            return;
            case 10:
            this.ReplyAllButton = ((System.Windows.Controls.Button)(target));
            this.ReplyAllButton.Click += new System.Windows.RoutedEventHandler(this.ReplyAllButton_Click);
            return;
            case 11:
            this.ForwardButton = ((System.Windows.Controls.Button)(target));
            this.ForwardButton.Click += new System.Windows.RoutedEventHandler(this.ForwardButton_Click);
            return;
            case 12:
            this.Headers = ((System.Windows.Controls.Border)(target));
            return;
            case 13:
            this.From = ((System.Windows.Controls.Label)(target));
            return;
            case 14:
            this.FromToken = ((Brivevan.Cs.Mod.SwitchMail.TokenizedRichTextBox)(target));
            return;
            case 15:
            this.To = ((System.Windows.Controls.Label)(target));
            return;
            case 16:
            this.ToToken = ((System.Windows.Controls.TextBox)(target));
            return;
            case 17:
            this.Cc = ((System.Windows.Controls.Label)(target));
            return;
            case 18:
            this.CcToken = ((System.Windows.Controls.TextBox)(target));
            return;
            case 19:
            this.HeadersEdit = ((System.Windows.Controls.Grid)(target));
            return;
            case 20:
            this.ToButton = ((System.Windows.Controls.Button)(target));
            return;
            case 21:
            this.ToTokenEdit = ((System.Windows.Controls.TextBox)(target));
            
            #line 866 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.ToTokenEdit.LostKeyboardFocus += new System.Windows.Input.KeyboardFocusChangedEventHandler(this.ToTokenEdit_LostFocus);
            
            #line default
            #line hidden
            
            #line 867 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.ToTokenEdit.LostFocus += new System.Windows.RoutedEventHandler(this.ToTokenEdit_LostFocus);
            
            #line default
            #line hidden
            
            #line 868 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.ToTokenEdit.KeyUp += new System.Windows.Input.KeyEventHandler(this.ToTokenEdit_OnKeyUp);
            
            #line default
            #line hidden
            return;
            case 22:
            
            #line 876 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Button_Click);
            
            #line default
            #line hidden
            return;
            case 23:
            this.BtnArrow = ((System.Windows.Shapes.Path)(target));
            return;
            case 24:
            
            #line 878 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.ReplyButton_Click);
            
            #line default
            #line hidden
            return;
            case 25:
            
            #line 879 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.ReplyAllButton_Click);
            
            #line default
            #line hidden
            return;
            case 26:
            
            #line 880 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.ForwardButton_Click);
            
            #line default
            #line hidden
            return;
            case 27:
            this.CcButton = ((System.Windows.Controls.Button)(target));
            return;
            case 28:
            this.ToTokenSuggestions = ((System.Windows.Controls.ListBox)(target));
            
            #line 901 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.ToTokenSuggestions.LostFocus += new System.Windows.RoutedEventHandler(this.ToTokenSuggestions_LostFocus);
            
            #line default
            #line hidden
            
            #line 891 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.ToTokenSuggestions.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.ToTokenSuggestions_OnPreviewMouseLeftButtonUp);
            
            #line default
            #line hidden
            return;
            case 29:
            this.CcTokenEdit = ((System.Windows.Controls.TextBox)(target));
            
            #line 899 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.CcTokenEdit.KeyUp += new System.Windows.Input.KeyEventHandler(this.CcTokenEdit_OnKeyUp);
            
            #line default
            #line hidden
            
            #line 898 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.CcTokenEdit.LostFocus += new System.Windows.RoutedEventHandler(this.CcTokenEdit_LostFocus);
            
            #line default
            #line hidden
            return;
            case 30:
            this.BccButton = ((System.Windows.Controls.Button)(target));
            return;
            case 31:
            this.CcTokenSuggestions = ((System.Windows.Controls.ListBox)(target));
            
            #line 919 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.CcTokenSuggestions.LostFocus += new System.Windows.RoutedEventHandler(this.CcTokenSuggestions_LostFocus);
            
            #line default
            #line hidden
            
            #line 909 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.CcTokenSuggestions.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.CcTokenSuggestions_OnPreviewMouseLeftButtonUp);
            
            #line default
            #line hidden
            return;
            case 32:
            this.BccTokenEdit = ((System.Windows.Controls.TextBox)(target));
            
            #line 917 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.BccTokenEdit.KeyUp += new System.Windows.Input.KeyEventHandler(this.BccTokenEdit_OnKeyUp);
            
            #line default
            #line hidden
            
            #line 916 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.BccTokenEdit.LostFocus += new System.Windows.RoutedEventHandler(this.BccTokenEdit_LostFocus);
            
            #line default
            #line hidden
            return;
            case 33:
            this.SubjectLabelEditable = ((System.Windows.Controls.Label)(target));
            return;
            case 34:
            this.BccTokenSuggestions = ((System.Windows.Controls.ListBox)(target));
            
            #line 937 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.BccTokenSuggestions.LostFocus += new System.Windows.RoutedEventHandler(this.BccTokenSuggestions_LostFocus);
            
            #line default
            #line hidden
            
            #line 927 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.BccTokenSuggestions.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.BccTokenSuggestions_OnPreviewMouseLeftButtonUp);
            
            #line default
            #line hidden
            return;
            case 35:
            this.SubjectTokenEdit = ((System.Windows.Controls.TextBox)(target));
            return;
            case 36:
            this.IncludOriginalAttachmentsCheckbox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 37:
            this.SubjectLabelBorder = ((System.Windows.Controls.Border)(target));
            return;
            case 38:
            this.SubjectLabel = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 39:
            this.WpfHtmlEditorBorder = ((System.Windows.Controls.Border)(target));
            return;
            case 40:
            this.WpfHtmlEditor = ((SpiceLogic.WpfHtmlEditor.WpfHtmlEditor)(target));
            
            #line 988 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.WpfHtmlEditor.GotFocus += new System.Windows.RoutedEventHandler(this.WpfHtmlEditor_GotFocus);
            
            #line default
            #line hidden
            
            #line 989 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.WpfHtmlEditor.Loaded += new System.Windows.RoutedEventHandler(this.WpfHtmlEditor_OnLoaded);
            
            #line default
            #line hidden
            
            #line 990 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.WpfHtmlEditor.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.WpfHtmlEditor_OnPreviewKeyDown);
            
            #line default
            #line hidden
            return;
            case 41:
            this.LanguageCombobox = ((System.Windows.Controls.ComboBox)(target));
            
            #line 1014 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.LanguageCombobox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.LanguageCombobox_OnSelectionChanged);
            
            #line default
            #line hidden
            return;
            case 42:
            
            #line 1053 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.MailEditor_AddAttachment);
            
            #line default
            #line hidden
            return;
            case 43:
            this.AttachmentBorder = ((System.Windows.Controls.Border)(target));
            return;
            case 44:
            this.AttachmentComboBox = ((System.Windows.Controls.ComboBox)(target));
            
            #line 1066 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.AttachmentComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.AttachmentComboBox_OnSelectionChanged);
            
            #line default
            #line hidden
            return;
            case 45:
            this.OwnAttachmentBorder = ((System.Windows.Controls.Border)(target));
            return;
            case 46:
            this.OwnAttachmentGrid = ((System.Windows.Controls.Primitives.UniformGrid)(target));
            return;
            case 47:
            this.SendButton = ((System.Windows.Controls.Button)(target));
            
            #line 1129 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.SendButton.Click += new System.Windows.RoutedEventHandler(this.SendButton_Click);
            
            #line default
            #line hidden
            return;
            case 48:
            this.CloseButton = ((System.Windows.Controls.Button)(target));
            
            #line 1132 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.CloseButton.Click += new System.Windows.RoutedEventHandler(this.CloseButton_Click);
            
            #line default
            #line hidden
            return;
            case 49:
            this.SpamButton = ((System.Windows.Controls.Button)(target));
            
            #line 1135 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.SpamButton.Click += new System.Windows.RoutedEventHandler(this.SpamButton_Click);
            
            #line default
            #line hidden
            return;
            case 50:
            this.PostponeButton = ((System.Windows.Controls.Button)(target));
            
            #line 1138 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.PostponeButton.Click += new System.Windows.RoutedEventHandler(this.PostponeButton_Click);
            
            #line default
            #line hidden
            return;
            case 51:
            this.SendingProgress = ((System.Windows.Controls.ProgressBar)(target));
            return;
            case 52:
            this.ReceivingProgress = ((System.Windows.Controls.ProgressBar)(target));
            return;
            case 53:
            this.ActiveEmailRow = ((System.Windows.Controls.RowDefinition)(target));
            return;
            case 54:
            this.MailInfo = ((Brivevan.Cs.Mod.SwitchMail.MailInfoControl)(target));
            return;
            case 55:
            this.StandardEmailMessage = ((Brivevan.Cs.Lib.WpfControls.StandardMessageControl)(target));
            return;
            case 56:
            this.AgentTransferBox1 = ((System.Windows.Controls.ComboBox)(target));
            
            #line 1194 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.AgentTransferBox1.DropDownOpened += new System.EventHandler(this.OnTransferDropDownOpened);
            
            #line default
            #line hidden
            return;
            case 57:
            this.TransferButton = ((System.Windows.Controls.Button)(target));
            
            #line 1207 "..\..\..\Mail\MailWindowControl\MailWindowControl.xaml"
            this.TransferButton.Click += new System.Windows.RoutedEventHandler(this.TransferButton_OnClick);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}
