/*
 * Holds one newsgroup entry whose name is read from and written to XML as attribute "n", while
 * ActionText, Info and the Action command are left out of serialization. Executing the command
 * raises OnPrefetch, and setting ActionText or Info notifies bound views through PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace StackAppBridge
{
    public class NewsgroupAnswers : INotifyPropertyChanged
    {
        private string _actionText;
        private string _info;

        public NewsgroupAnswers()
        {
            // The command calls OnAction, which only forwards to OnPrefetch subscribers, so
            // executing it with none attached does nothing.
            Action = new RelayCommand(this.OnAction);
            // Sets the field directly, so no PropertyChanged fires during construction.
            _actionText = "Prefetch";
        }

        [XmlAttribute("n")]
        public string Name { get; set; }

        [XmlIgnore]
        public string ActionText
        {
            get { return _actionText; }
            set
            {
                _actionText = value;
                FirePropertyChanged("ActionText");
            }
        }

        [XmlIgnore]
        public string Info
        {
            get { return _info; }
            set
            {
                _info = value;
                FirePropertyChanged("Info");
            }
        }


        [XmlIgnore]
        public RelayCommand Action { get; set; }

        private event EventHandler _OnPrefetch;
        private event PropertyChangedEventHandler _PropertyChanged;

        private void OnAction(object parameter)
        {
            if (_OnPrefetch != null)
                _OnPrefetch(this, EventArgs.Empty);
        }

        public event EventHandler OnPrefetch
        {
            add { _OnPrefetch += value; }
            remove { _OnPrefetch -= value; }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _PropertyChanged += value; }
            remove { _PropertyChanged -= value; }
        }

        protected void FirePropertyChanged(string propertyName)
        {
            // Checks for subscribers first, so raising with none attached does not throw.
            if (_PropertyChanged != null)
                _PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
