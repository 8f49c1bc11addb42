/*
 * Stores a flat set of named values and tells subscribers about changes to some of them through
 * INotifyPropertyChanged. Only the 80 PTnis string setters raise PropertyChanged, and each one
 * goes through OnPropertyChanged with its own property name. The 80 PTn strings, IsUserUse,
 * DispalyNumb and the eight Top/Bottom doubles store values without any notification. The
 * constructor passes an empty string through every PTnis setter, so those properties start
 * non-null, while PTn start null and the numbers start at zero. There is no shared state beyond
 * the backing fields and no required call order, and every value is kept exactly as given, without
 * checks.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace zenleNo.Classs
{
    /// <summary>
    /// Any listener, such as a binding engine, that attaches to PropertyChanged is told only about
    /// PTnis writes. Writes to the other properties reach a reader only when it reads the property
    /// again, so code that expects a UI to follow a PTn, flag or coordinate change has to refresh
    /// that UI some other way.
    /// </summary>
    public class ChartBindData : INotifyPropertyChanged
    {
        /// <summary>
        /// This is the single place that raises PropertyChanged. The caller passes the property
        /// name as a string literal, and the method wraps it in PropertyChangedEventArgs with this
        /// object as the sender. It does not compare old and new values, so every setter call
        /// produces one event for each attached handler.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // The delegate is read once into a local. If another thread removes the last handler
            // between the null check and the call, the local still holds the old invocation list,
            // so the call does not hit a null reference.
            PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
            // The event field is null while nobody is subscribed. In that case the method does
            // nothing, which is what happens during construction, because no outside code can
            // attach a handler before the constructor returns.
            if (propertyChangedEventHandler != null)
            {
                // Handlers receive this instance and the name. Listeners usually pick which
                // property to re-read by that name, so it must match the property's real name
                // exactly.
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		/// <summary>
		/// This is a field-like event, so subscribers are combined into one multicast delegate. The
		/// delegate stays null until the first handler attaches and becomes null again when the
		/// last one detaches.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
			
		/// <summary>
		/// The default is false until it is assigned, because the constructor never sets it.
		/// </summary>
		private bool _IsUserUse;
		/// <summary>
		/// The default is 0 until it is assigned. The property accepts any int, including negative
		/// values, with no range check.
		/// </summary>
		private int _DispalyNumb;
		/// <summary>
		/// These are the backing stores for PTnis, with the suffix number matching the property
		/// number from 1 to 80. They would be null by default, but the constructor sets each one to
		/// an empty string through its property.
		/// </summary>
		private string _PT1is;
		private string _PT2is;
		private string _PT3is;
		private string _PT4is;
		private string _PT5is;
		private string _PT6is;
		private string _PT7is;
		private string _PT8is;
		private string _PT9is;
		private string _PT10is;
		private string _PT11is;
		private string _PT12is;
		private string _PT13is;
		private string _PT14is;
		private string _PT15is;
		private string _PT16is;
		private string _PT17is;
		private string _PT18is;
		private string _PT19is;
		private string _PT20is;
		private string _PT21is;
		private string _PT22is;
		private string _PT23is;
		private string _PT24is;
		private string _PT25is;
		private string _PT26is;
		private string _PT27is;
		private string _PT28is;
		private string _PT29is;
		private string _PT30is;
		private string _PT31is;
		private string _PT32is;
		private string _PT33is;
		private string _PT34is;
		private string _PT35is;
		private string _PT36is;
		private string _PT37is;
		private string _PT38is;
		private string _PT39is;
		private string _PT40is;
		private string _PT41is;
		private string _PT42is;
		private string _PT43is;
		private string _PT44is;
		private string _PT45is;
		private string _PT46is;
		private string _PT47is;
		private string _PT48is;
		private string _PT49is;
		private string _PT50is;
		private string _PT51is;
		private string _PT52is;
		private string _PT53is;
		private string _PT54is;
		private string _PT55is;
		private string _PT56is;
		private string _PT57is;
		private string _PT58is;
		private string _PT59is;
		private string _PT60is;
		private string _PT61is;
		private string _PT62is;
		private string _PT63is;
		private string _PT64is;
		private string _PT65is;
		private string _PT66is;
		private string _PT67is;
		private string _PT68is;
		private string _PT69is;
		private string _PT70is;
		private string _PT71is;
		private string _PT72is;
		private string _PT73is;
		private string _PT74is;
		private string _PT75is;
		private string _PT76is;
		private string _PT77is;
		private string _PT78is;
		private string _PT79is;
		private string _PT80is;
		/// <summary>
		/// These are the backing stores for PTn, from 1 to 80. The constructor does not touch them,
		/// so they stay null until a caller assigns them, and code that reads them must handle
		/// null.
		/// </summary>
		private string _PT1;
		private string _PT2;
		private string _PT3;
		private string _PT4;
		private string _PT5;
		private string _PT6;
		private string _PT7;
		private string _PT8;
		private string _PT9;
		private string _PT10;
		private string _PT11;
		private string _PT12;
		private string _PT13;
		private string _PT14;
		private string _PT15;
		private string _PT16;
		private string _PT17;
		private string _PT18;
		private string _PT19;
		private string _PT20;
		private string _PT21;
		private string _PT22;
		private string _PT23;
		private string _PT24;
		private string _PT25;
		private string _PT26;
		private string _PT27;
		private string _PT28;
		private string _PT29;
		private string _PT30;
		private string _PT31;
		private string _PT32;
		private string _PT33;
		private string _PT34;
		private string _PT35;
		private string _PT36;
		private string _PT37;
		private string _PT38;
		private string _PT39;
		private string _PT40;
		private string _PT41;
		private string _PT42;
		private string _PT43;
		private string _PT44;
		private string _PT45;
		private string _PT46;
		private string _PT47;
		private string _PT48;
		private string _PT49;
		private string _PT50;
		private string _PT51;
		private string _PT52;
		private string _PT53;
		private string _PT54;
		private string _PT55;
		private string _PT56;
		private string _PT57;
		private string _PT58;
		private string _PT59;
		private string _PT60;
		private string _PT61;
		private string _PT62;
		private string _PT63;
		private string _PT64;
		private string _PT65;
		private string _PT66;
		private string _PT67;
		private string _PT68;
		private string _PT69;
		private string _PT70;
		private string _PT71;
		private string _PT72;
		private string _PT73;
		private string _PT74;
		private string _PT75;
		private string _PT76;
		private string _PT77;
		private string _PT78;
		private string _PT79;
		private string _PT80;
		/// <summary>
		/// These are the backing stores for the Top and Bottom coordinate properties. As doubles
		/// they start at 0.0, and nothing here ties them to each other or to any PTn value.
		/// </summary>
		private double _TopX1;
		private double _TopX2;
		private double _TopY1;
		private double _TopY2;
		private double _BottomX1;
		private double _BottomX2;
		private double _BottomY1;
		private double _BottomY2;
		/// <summary>
		/// This is a plain stored flag. Its setter raises no PropertyChanged, so a bound view does
		/// not update when it flips.
		/// </summary>
		public bool IsUserUse
		{
			get
			{
				return this._IsUserUse;
			}
			set
			{
				this._IsUserUse = value;
			}
		}
		/// <summary>
		/// This stores an int with no notification and no validation. The value is returned
		/// unchanged, so any bounds a caller relies on must be enforced where it is set.
		/// </summary>
		public int DispalyNumb
		{
			get
			{
				return this._DispalyNumb;
			}
			set
			{
				this._DispalyNumb = value;
			}
		}
		/// <summary>
		/// Every PTnis property from 1 to 80 follows the same template: the getter returns the
		/// field, and the setter stores the value and then raises PropertyChanged with the
		/// property's own name. Null is accepted and stored as it is. For example, assigning "x"
		/// twice in a row raises two events, because nothing checks for an unchanged value.
		/// </summary>
		public string PT1is
		{
			get
			{
				return this._PT1is;
			}
			set
			{
				// The field is written before the event is raised. A handler that reads PT1is
				// inside its callback therefore sees the new value. If the two lines were swapped,
				// listeners would read the stale value.
				this._PT1is = value;
				// The literal must match the property name character for character. If PT1is were
				// renamed but this string left as it is, listeners matching by name would stop
				// updating for it without any error.
				this.OnPropertyChanged("PT1is");
			}
		}
		/// <summary>
		/// This repeats the PT1is template. Each setter passes its own name, so copy-pasting a
		/// block without editing the literal would make the event name the wrong property.
		/// </summary>
		public string PT2is
		{
			get
			{
				return this._PT2is;
			}
			set
			{
				this._PT2is = value;
				this.OnPropertyChanged("PT2is");
			}
		}
		public string PT3is
		{
			get
			{
				return this._PT3is;
			}
			set
			{
				this._PT3is = value;
				this.OnPropertyChanged("PT3is");
			}
		}
		public string PT4is
		{
			get
			{
				return this._PT4is;
			}
			set
			{
				this._PT4is = value;
				this.OnPropertyChanged("PT4is");
			}
		}
		public string PT5is
		{
			get
			{
				return this._PT5is;
			}
			set
			{
				this._PT5is = value;
				this.OnPropertyChanged("PT5is");
			}
		}
		public string PT6is
		{
			get
			{
				return this._PT6is;
			}
			set
			{
				this._PT6is = value;
				this.OnPropertyChanged("PT6is");
			}
		}
		public string PT7is
		{
			get
			{
				return this._PT7is;
			}
			set
			{
				this._PT7is = value;
				this.OnPropertyChanged("PT7is");
			}
		}
		public string PT8is
		{
			get
			{
				return this._PT8is;
			}
			set
			{
				this._PT8is = value;
				this.OnPropertyChanged("PT8is");
			}
		}
		public string PT9is
		{
			get
			{
				return this._PT9is;
			}
			set
			{
				this._PT9is = value;
				this.OnPropertyChanged("PT9is");
			}
		}
		public string PT10is
		{
			get
			{
				return this._PT10is;
			}
			set
			{
				this._PT10is = value;
				this.OnPropertyChanged("PT10is");
			}
		}
		public string PT11is
		{
			get
			{
				return this._PT11is;
			}
			set
			{
				this._PT11is = value;
				this.OnPropertyChanged("PT11is");
			}
		}
		public string PT12is
		{
			get
			{
				return this._PT12is;
			}
			set
			{
				this._PT12is = value;
				this.OnPropertyChanged("PT12is");
			}
		}
		public string PT13is
		{
			get
			{
				return this._PT13is;
			}
			set
			{
				this._PT13is = value;
				this.OnPropertyChanged("PT13is");
			}
		}
		public string PT14is
		{
			get
			{
				return this._PT14is;
			}
			set
			{
				this._PT14is = value;
				this.OnPropertyChanged("PT14is");
			}
		}
		public string PT15is
		{
			get
			{
				return this._PT15is;
			}
			set
			{
				this._PT15is = value;
				this.OnPropertyChanged("PT15is");
			}
		}
		public string PT16is
		{
			get
			{
				return this._PT16is;
			}
			set
			{
				this._PT16is = value;
				this.OnPropertyChanged("PT16is");
			}
		}
		public string PT17is
		{
			get
			{
				return this._PT17is;
			}
			set
			{
				this._PT17is = value;
				this.OnPropertyChanged("PT17is");
			}
		}
		public string PT18is
		{
			get
			{
				return this._PT18is;
			}
			set
			{
				this._PT18is = value;
				this.OnPropertyChanged("PT18is");
			}
		}
		public string PT19is
		{
			get
			{
				return this._PT19is;
			}
			set
			{
				this._PT19is = value;
				this.OnPropertyChanged("PT19is");
			}
		}
		public string PT20is
		{
			get
			{
				return this._PT20is;
			}
			set
			{
				this._PT20is = value;
				this.OnPropertyChanged("PT20is");
			}
		}
		public string PT21is
		{
			get
			{
				return this._PT21is;
			}
			set
			{
				this._PT21is = value;
				this.OnPropertyChanged("PT21is");
			}
		}
		public string PT22is
		{
			get
			{
				return this._PT22is;
			}
			set
			{
				this._PT22is = value;
				this.OnPropertyChanged("PT22is");
			}
		}
		public string PT23is
		{
			get
			{
				return this._PT23is;
			}
			set
			{
				this._PT23is = value;
				this.OnPropertyChanged("PT23is");
			}
		}
		public string PT24is
		{
			get
			{
				return this._PT24is;
			}
			set
			{
				this._PT24is = value;
				this.OnPropertyChanged("PT24is");
			}
		}
		public string PT25is
		{
			get
			{
				return this._PT25is;
			}
			set
			{
				this._PT25is = value;
				this.OnPropertyChanged("PT25is");
			}
		}
		public string PT26is
		{
			get
			{
				return this._PT26is;
			}
			set
			{
				this._PT26is = value;
				this.OnPropertyChanged("PT26is");
			}
		}
		public string PT27is
		{
			get
			{
				return this._PT27is;
			}
			set
			{
				this._PT27is = value;
				this.OnPropertyChanged("PT27is");
			}
		}
		public string PT28is
		{
			get
			{
				return this._PT28is;
			}
			set
			{
				this._PT28is = value;
				this.OnPropertyChanged("PT28is");
			}
		}
		public string PT29is
		{
			get
			{
				return this._PT29is;
			}
			set
			{
				this._PT29is = value;
				this.OnPropertyChanged("PT29is");
			}
		}
		public string PT30is
		{
			get
			{
				return this._PT30is;
			}
			set
			{
				this._PT30is = value;
				this.OnPropertyChanged("PT30is");
			}
		}
		public string PT31is
		{
			get
			{
				return this._PT31is;
			}
			set
			{
				this._PT31is = value;
				this.OnPropertyChanged("PT31is");
			}
		}
		public string PT32is
		{
			get
			{
				return this._PT32is;
			}
			set
			{
				this._PT32is = value;
				this.OnPropertyChanged("PT32is");
			}
		}
		public string PT33is
		{
			get
			{
				return this._PT33is;
			}
			set
			{
				this._PT33is = value;
				this.OnPropertyChanged("PT33is");
			}
		}
		public string PT34is
		{
			get
			{
				return this._PT34is;
			}
			set
			{
				this._PT34is = value;
				this.OnPropertyChanged("PT34is");
			}
		}
		public string PT35is
		{
			get
			{
				return this._PT35is;
			}
			set
			{
				this._PT35is = value;
				this.OnPropertyChanged("PT35is");
			}
		}
		public string PT36is
		{
			get
			{
				return this._PT36is;
			}
			set
			{
				this._PT36is = value;
				this.OnPropertyChanged("PT36is");
			}
		}
		public string PT37is
		{
			get
			{
				return this._PT37is;
			}
			set
			{
				this._PT37is = value;
				this.OnPropertyChanged("PT37is");
			}
		}
		public string PT38is
		{
			get
			{
				return this._PT38is;
			}
			set
			{
				this._PT38is = value;
				this.OnPropertyChanged("PT38is");
			}
		}
		public string PT39is
		{
			get
			{
				return this._PT39is;
			}
			set
			{
				this._PT39is = value;
				this.OnPropertyChanged("PT39is");
			}
		}
		/// <summary>
		/// This is the midpoint of the notifying group. It has the same shape as the rest, with a
		/// store followed by OnPropertyChanged("PT40is").
		/// </summary>
		public string PT40is
		{
			get
			{
				return this._PT40is;
			}
			set
			{
				this._PT40is = value;
				this.OnPropertyChanged("PT40is");
			}
		}
		public string PT41is
		{
			get
			{
				return this._PT41is;
			}
			set
			{
				this._PT41is = value;
				this.OnPropertyChanged("PT41is");
			}
		}
		public string PT42is
		{
			get
			{
				return this._PT42is;
			}
			set
			{
				this._PT42is = value;
				this.OnPropertyChanged("PT42is");
			}
		}
		public string PT43is
		{
			get
			{
				return this._PT43is;
			}
			set
			{
				this._PT43is = value;
				this.OnPropertyChanged("PT43is");
			}
		}
		public string PT44is
		{
			get
			{
				return this._PT44is;
			}
			set
			{
				this._PT44is = value;
				this.OnPropertyChanged("PT44is");
			}
		}
		public string PT45is
		{
			get
			{
				return this._PT45is;
			}
			set
			{
				this._PT45is = value;
				this.OnPropertyChanged("PT45is");
			}
		}
		public string PT46is
		{
			get
			{
				return this._PT46is;
			}
			set
			{
				this._PT46is = value;
				this.OnPropertyChanged("PT46is");
			}
		}
		public string PT47is
		{
			get
			{
				return this._PT47is;
			}
			set
			{
				this._PT47is = value;
				this.OnPropertyChanged("PT47is");
			}
		}
		public string PT48is
		{
			get
			{
				return this._PT48is;
			}
			set
			{
				this._PT48is = value;
				this.OnPropertyChanged("PT48is");
			}
		}
		public string PT49is
		{
			get
			{
				return this._PT49is;
			}
			set
			{
				this._PT49is = value;
				this.OnPropertyChanged("PT49is");
			}
		}
		public string PT50is
		{
			get
			{
				return this._PT50is;
			}
			set
			{
				this._PT50is = value;
				this.OnPropertyChanged("PT50is");
			}
		}
		public string PT51is
		{
			get
			{
				return this._PT51is;
			}
			set
			{
				this._PT51is = value;
				this.OnPropertyChanged("PT51is");
			}
		}
		public string PT52is
		{
			get
			{
				return this._PT52is;
			}
			set
			{
				this._PT52is = value;
				this.OnPropertyChanged("PT52is");
			}
		}
		public string PT53is
		{
			get
			{
				return this._PT53is;
			}
			set
			{
				this._PT53is = value;
				this.OnPropertyChanged("PT53is");
			}
		}
		public string PT54is
		{
			get
			{
				return this._PT54is;
			}
			set
			{
				this._PT54is = value;
				this.OnPropertyChanged("PT54is");
			}
		}
		public string PT55is
		{
			get
			{
				return this._PT55is;
			}
			set
			{
				this._PT55is = value;
				this.OnPropertyChanged("PT55is");
			}
		}
		public string PT56is
		{
			get
			{
				return this._PT56is;
			}
			set
			{
				this._PT56is = value;
				this.OnPropertyChanged("PT56is");
			}
		}
		public string PT57is
		{
			get
			{
				return this._PT57is;
			}
			set
			{
				this._PT57is = value;
				this.OnPropertyChanged("PT57is");
			}
		}
		public string PT58is
		{
			get
			{
				return this._PT58is;
			}
			set
			{
				this._PT58is = value;
				this.OnPropertyChanged("PT58is");
			}
		}
		public string PT59is
		{
			get
			{
				return this._PT59is;
			}
			set
			{
				this._PT59is = value;
				this.OnPropertyChanged("PT59is");
			}
		}
		public string PT60is
		{
			get
			{
				return this._PT60is;
			}
			set
			{
				this._PT60is = value;
				this.OnPropertyChanged("PT60is");
			}
		}
		public string PT61is
		{
			get
			{
				return this._PT61is;
			}
			set
			{
				this._PT61is = value;
				this.OnPropertyChanged("PT61is");
			}
		}
		public string PT62is
		{
			get
			{
				return this._PT62is;
			}
			set
			{
				this._PT62is = value;
				this.OnPropertyChanged("PT62is");
			}
		}
		public string PT63is
		{
			get
			{
				return this._PT63is;
			}
			set
			{
				this._PT63is = value;
				this.OnPropertyChanged("PT63is");
			}
		}
		public string PT64is
		{
			get
			{
				return this._PT64is;
			}
			set
			{
				this._PT64is = value;
				this.OnPropertyChanged("PT64is");
			}
		}
		public string PT65is
		{
			get
			{
				return this._PT65is;
			}
			set
			{
				this._PT65is = value;
				this.OnPropertyChanged("PT65is");
			}
		}
		public string PT66is
		{
			get
			{
				return this._PT66is;
			}
			set
			{
				this._PT66is = value;
				this.OnPropertyChanged("PT66is");
			}
		}
		public string PT67is
		{
			get
			{
				return this._PT67is;
			}
			set
			{
				this._PT67is = value;
				this.OnPropertyChanged("PT67is");
			}
		}
		public string PT68is
		{
			get
			{
				return this._PT68is;
			}
			set
			{
				this._PT68is = value;
				this.OnPropertyChanged("PT68is");
			}
		}
		public string PT69is
		{
			get
			{
				return this._PT69is;
			}
			set
			{
				this._PT69is = value;
				this.OnPropertyChanged("PT69is");
			}
		}
		public string PT70is
		{
			get
			{
				return this._PT70is;
			}
			set
			{
				this._PT70is = value;
				this.OnPropertyChanged("PT70is");
			}
		}
		public string PT71is
		{
			get
			{
				return this._PT71is;
			}
			set
			{
				this._PT71is = value;
				this.OnPropertyChanged("PT71is");
			}
		}
		public string PT72is
		{
			get
			{
				return this._PT72is;
			}
			set
			{
				this._PT72is = value;
				this.OnPropertyChanged("PT72is");
			}
		}
		public string PT73is
		{
			get
			{
				return this._PT73is;
			}
			set
			{
				this._PT73is = value;
				this.OnPropertyChanged("PT73is");
			}
		}
		public string PT74is
		{
			get
			{
				return this._PT74is;
			}
			set
			{
				this._PT74is = value;
				this.OnPropertyChanged("PT74is");
			}
		}
		public string PT75is
		{
			get
			{
				return this._PT75is;
			}
			set
			{
				this._PT75is = value;
				this.OnPropertyChanged("PT75is");
			}
		}
		public string PT76is
		{
			get
			{
				return this._PT76is;
			}
			set
			{
				this._PT76is = value;
				this.OnPropertyChanged("PT76is");
			}
		}
		public string PT77is
		{
			get
			{
				return this._PT77is;
			}
			set
			{
				this._PT77is = value;
				this.OnPropertyChanged("PT77is");
			}
		}
		public string PT78is
		{
			get
			{
				return this._PT78is;
			}
			set
			{
				this._PT78is = value;
				this.OnPropertyChanged("PT78is");
			}
		}
		public string PT79is
		{
			get
			{
				return this._PT79is;
			}
			set
			{
				this._PT79is = value;
				this.OnPropertyChanged("PT79is");
			}
		}
		/// <summary>
		/// PT80is is the last notifying property. Adding another one would need a backing field, a
		/// property with a matching literal and, to keep the non-null start, an extra line in the
		/// constructor.
		/// </summary>
		public string PT80is
		{
			get
			{
				return this._PT80is;
			}
			set
			{
				this._PT80is = value;
				// The name passed here is "PT80is". The constructor's last assignment also goes
				// through this setter.
				this.OnPropertyChanged("PT80is");
			}
		}
		/// <summary>
		/// Every PTn property from 1 to 80 is a plain get/set over its field and raises no
		/// PropertyChanged. A binding attached to PT1 reads it once and does not see later writes
		/// unless something forces a re-read. The value starts null.
		/// </summary>
		public string PT1
		{
			get
			{
				return this._PT1;
			}
			set
			{
				this._PT1 = value;
			}
		}
		public string PT2
		{
			get
			{
				return this._PT2;
			}
			set
			{
				this._PT2 = value;
			}
		}
		public string PT3
		{
			get
			{
				return this._PT3;
			}
			set
			{
				this._PT3 = value;
			}
		}
		public string PT4
		{
			get
			{
				return this._PT4;
			}
			set
			{
				this._PT4 = value;
			}
		}
		public string PT5
		{
			get
			{
				return this._PT5;
			}
			set
			{
				this._PT5 = value;
			}
		}
		public string PT6
		{
			get
			{
				return this._PT6;
			}
			set
			{
				this._PT6 = value;
			}
		}
		public string PT7
		{
			get
			{
				return this._PT7;
			}
			set
			{
				this._PT7 = value;
			}
		}
		public string PT8
		{
			get
			{
				return this._PT8;
			}
			set
			{
				this._PT8 = value;
			}
		}
		public string PT9
		{
			get
			{
				return this._PT9;
			}
			set
			{
				this._PT9 = value;
			}
		}
		/// <summary>
		/// This has the same shape as PT1, a silent store with a default of null because the
		/// constructor leaves it out.
		/// </summary>
		public string PT10
		{
			get
			{
				return this._PT10;
			}
			set
			{
				this._PT10 = value;
			}
		}
		public string PT11
		{
			get
			{
				return this._PT11;
			}
			set
			{
				this._PT11 = value;
			}
		}
		public string PT12
		{
			get
			{
				return this._PT12;
			}
			set
			{
				this._PT12 = value;
			}
		}
		public string PT13
		{
			get
			{
				return this._PT13;
			}
			set
			{
				this._PT13 = value;
			}
		}
		public string PT14
		{
			get
			{
				return this._PT14;
			}
			set
			{
				this._PT14 = value;
			}
		}
		public string PT15
		{
			get
			{
				return this._PT15;
			}
			set
			{
				this._PT15 = value;
			}
		}
		public string PT16
		{
			get
			{
				return this._PT16;
			}
			set
			{
				this._PT16 = value;
			}
		}
		public string PT17
		{
			get
			{
				return this._PT17;
			}
			set
			{
				this._PT17 = value;
			}
		}
		public string PT18
		{
			get
			{
				return this._PT18;
			}
			set
			{
				this._PT18 = value;
			}
		}
		public string PT19
		{
			get
			{
				return this._PT19;
			}
			set
			{
				this._PT19 = value;
			}
		}
		public string PT20
		{
			get
			{
				return this._PT20;
			}
			set
			{
				this._PT20 = value;
			}
		}
		public string PT21
		{
			get
			{
				return this._PT21;
			}
			set
			{
				this._PT21 = value;
			}
		}
		public string PT22
		{
			get
			{
				return this._PT22;
			}
			set
			{
				this._PT22 = value;
			}
		}
		public string PT23
		{
			get
			{
				return this._PT23;
			}
			set
			{
				this._PT23 = value;
			}
		}
		public string PT24
		{
			get
			{
				return this._PT24;
			}
			set
			{
				this._PT24 = value;
			}
		}
		public string PT25
		{
			get
			{
				return this._PT25;
			}
			set
			{
				this._PT25 = value;
			}
		}
		public string PT26
		{
			get
			{
				return this._PT26;
			}
			set
			{
				this._PT26 = value;
			}
		}
		public string PT27
		{
			get
			{
				return this._PT27;
			}
			set
			{
				this._PT27 = value;
			}
		}
		public string PT28
		{
			get
			{
				return this._PT28;
			}
			set
			{
				this._PT28 = value;
			}
		}
		public string PT29
		{
			get
			{
				return this._PT29;
			}
			set
			{
				this._PT29 = value;
			}
		}
		public string PT30
		{
			get
			{
				return this._PT30;
			}
			set
			{
				this._PT30 = value;
			}
		}
		public string PT31
		{
			get
			{
				return this._PT31;
			}
			set
			{
				this._PT31 = value;
			}
		}
		public string PT32
		{
			get
			{
				return this._PT32;
			}
			set
			{
				this._PT32 = value;
			}
		}
		public string PT33
		{
			get
			{
				return this._PT33;
			}
			set
			{
				this._PT33 = value;
			}
		}
		public string PT34
		{
			get
			{
				return this._PT34;
			}
			set
			{
				this._PT34 = value;
			}
		}
		public string PT35
		{
			get
			{
				return this._PT35;
			}
			set
			{
				this._PT35 = value;
			}
		}
		public string PT36
		{
			get
			{
				return this._PT36;
			}
			set
			{
				this._PT36 = value;
			}
		}
		public string PT37
		{
			get
			{
				return this._PT37;
			}
			set
			{
				this._PT37 = value;
			}
		}
		public string PT38
		{
			get
			{
				return this._PT38;
			}
			set
			{
				this._PT38 = value;
			}
		}
		public string PT39
		{
			get
			{
				return this._PT39;
			}
			set
			{
				this._PT39 = value;
			}
		}
		public string PT40
		{
			get
			{
				return this._PT40;
			}
			set
			{
				this._PT40 = value;
			}
		}
		public string PT41
		{
			get
			{
				return this._PT41;
			}
			set
			{
				this._PT41 = value;
			}
		}
		public string PT42
		{
			get
			{
				return this._PT42;
			}
			set
			{
				this._PT42 = value;
			}
		}
		public string PT43
		{
			get
			{
				return this._PT43;
			}
			set
			{
				this._PT43 = value;
			}
		}
		public string PT44
		{
			get
			{
				return this._PT44;
			}
			set
			{
				this._PT44 = value;
			}
		}
		public string PT45
		{
			get
			{
				return this._PT45;
			}
			set
			{
				this._PT45 = value;
			}
		}
		public string PT46
		{
			get
			{
				return this._PT46;
			}
			set
			{
				this._PT46 = value;
			}
		}
		public string PT47
		{
			get
			{
				return this._PT47;
			}
			set
			{
				this._PT47 = value;
			}
		}
		public string PT48
		{
			get
			{
				return this._PT48;
			}
			set
			{
				this._PT48 = value;
			}
		}
		public string PT49
		{
			get
			{
				return this._PT49;
			}
			set
			{
				this._PT49 = value;
			}
		}
		public string PT50
		{
			get
			{
				return this._PT50;
			}
			set
			{
				this._PT50 = value;
			}
		}
		public string PT51
		{
			get
			{
				return this._PT51;
			}
			set
			{
				this._PT51 = value;
			}
		}
		public string PT52
		{
			get
			{
				return this._PT52;
			}
			set
			{
				this._PT52 = value;
			}
		}
		public string PT53
		{
			get
			{
				return this._PT53;
			}
			set
			{
				this._PT53 = value;
			}
		}
		public string PT54
		{
			get
			{
				return this._PT54;
			}
			set
			{
				this._PT54 = value;
			}
		}
		public string PT55
		{
			get
			{
				return this._PT55;
			}
			set
			{
				this._PT55 = value;
			}
		}
		public string PT56
		{
			get
			{
				return this._PT56;
			}
			set
			{
				this._PT56 = value;
			}
		}
		public string PT57
		{
			get
			{
				return this._PT57;
			}
			set
			{
				this._PT57 = value;
			}
		}
		public string PT58
		{
			get
			{
				return this._PT58;
			}
			set
			{
				this._PT58 = value;
			}
		}
		public string PT59
		{
			get
			{
				return this._PT59;
			}
			set
			{
				this._PT59 = value;
			}
		}
		public string PT60
		{
			get
			{
				return this._PT60;
			}
			set
			{
				this._PT60 = value;
			}
		}
		public string PT61
		{
			get
			{
				return this._PT61;
			}
			set
			{
				this._PT61 = value;
			}
		}
		public string PT62
		{
			get
			{
				return this._PT62;
			}
			set
			{
				this._PT62 = value;
			}
		}
		public string PT63
		{
			get
			{
				return this._PT63;
			}
			set
			{
				this._PT63 = value;
			}
		}
		public string PT64
		{
			get
			{
				return this._PT64;
			}
			set
			{
				this._PT64 = value;
			}
		}
		public string PT65
		{
			get
			{
				return this._PT65;
			}
			set
			{
				this._PT65 = value;
			}
		}
		public string PT66
		{
			get
			{
				return this._PT66;
			}
			set
			{
				this._PT66 = value;
			}
		}
		public string PT67
		{
			get
			{
				return this._PT67;
			}
			set
			{
				this._PT67 = value;
			}
		}
		public string PT68
		{
			get
			{
				return this._PT68;
			}
			set
			{
				this._PT68 = value;
			}
		}
		public string PT69
		{
			get
			{
				return this._PT69;
			}
			set
			{
				this._PT69 = value;
			}
		}
		public string PT70
		{
			get
			{
				return this._PT70;
			}
			set
			{
				this._PT70 = value;
			}
		}
		public string PT71
		{
			get
			{
				return this._PT71;
			}
			set
			{
				this._PT71 = value;
			}
		}
		public string PT72
		{
			get
			{
				return this._PT72;
			}
			set
			{
				this._PT72 = value;
			}
		}
		public string PT73
		{
			get
			{
				return this._PT73;
			}
			set
			{
				this._PT73 = value;
			}
		}
		public string PT74
		{
			get
			{
				return this._PT74;
			}
			set
			{
				this._PT74 = value;
			}
		}
		public string PT75
		{
			get
			{
				return this._PT75;
			}
			set
			{
				this._PT75 = value;
			}
		}
		public string PT76
		{
			get
			{
				return this._PT76;
			}
			set
			{
				this._PT76 = value;
			}
		}
		public string PT77
		{
			get
			{
				return this._PT77;
			}
			set
			{
				this._PT77 = value;
			}
		}
		public string PT78
		{
			get
			{
				return this._PT78;
			}
			set
			{
				this._PT78 = value;
			}
		}
		public string PT79
		{
			get
			{
				return this._PT79;
			}
			set
			{
				this._PT79 = value;
			}
		}
		/// <summary>
		/// PT80 is the last of the silent string properties. Like the others in its group, it is
		/// never initialised, so readers can get null.
		/// </summary>
		public string PT80
		{
			get
			{
				return this._PT80;
			}
			set
			{
				this._PT80 = value;
			}
		}
		/// <summary>
		/// Each of the four Top values is stored as given, with no notification. Nothing orders X1
		/// against X2 or Y1 against Y2, so a caller can set TopX1 greater than TopX2. NaN or
		/// infinity is kept as it is.
		/// </summary>
		public double TopX1
		{
			get
			{
				return this._TopX1;
			}
			set
			{
				this._TopX1 = value;
			}
		}
		public double TopX2
		{
			get
			{
				return this._TopX2;
			}
			set
			{
				this._TopX2 = value;
			}
		}
		/// <summary>
		/// The Y values follow the same rules as the X pair above. They start at 0.0 and raise no
		/// event when changed.
		/// </summary>
		public double TopY1
		{
			get
			{
				return this._TopY1;
			}
			set
			{
				this._TopY1 = value;
			}
		}
		public double TopY2
		{
			get
			{
				return this._TopY2;
			}
			set
			{
				this._TopY2 = value;
			}
		}
		/// <summary>
		/// The four Bottom values behave like the Top ones. They are plain doubles with a default
		/// of 0.0, no cross-checks and no PropertyChanged.
		/// </summary>
		public double BottomX1
		{
			get
			{
				return this._BottomX1;
			}
			set
			{
				this._BottomX1 = value;
			}
		}
		public double BottomX2
		{
			get
			{
				return this._BottomX2;
			}
			set
			{
				this._BottomX2 = value;
			}
		}
		public double BottomY1
		{
			get
			{
				return this._BottomY1;
			}
			set
			{
				this._BottomY1 = value;
			}
		}
		/// <summary>
		/// BottomY2 is the last stored member. After construction, all eight coordinates are 0.0
		/// until set.
		/// </summary>
		public double BottomY2
		{
			get
			{
				return this._BottomY2;
			}
			set
			{
				this._BottomY2 = value;
			}
		}

        /// <summary>
        /// The constructor puts the object into a known starting state. It assigns an empty string
        /// to every PTnis property and leaves everything else at its language default: PTn are
        /// null, IsUserUse is false, DispalyNumb is 0 and the doubles are 0.0. Each assignment runs
        /// the notifying setter, but no handler can be attached yet, so OnPropertyChanged returns
        /// without raising anything.
        /// </summary>
        public ChartBindData()
        {
            // The assignments go through the properties rather than the fields, which keeps field
            // and notification logic in one place. The result is the same as setting _PT1is
            // directly, because the event is still null here.
            this.PT1is = "";
            this.PT2is = "";
            this.PT3is = "";
            this.PT4is = "";
            this.PT5is = "";
            this.PT6is = "";
            this.PT7is = "";
            this.PT8is = "";
            this.PT9is = "";
            this.PT10is = "";
            this.PT11is = "";
            this.PT12is = "";
            this.PT13is = "";
            this.PT14is = "";
            this.PT15is = "";
            this.PT16is = "";
            this.PT17is = "";
            this.PT18is = "";
            this.PT19is = "";
            this.PT20is = "";
            this.PT21is = "";
            this.PT22is = "";
            this.PT23is = "";
            this.PT24is = "";
            this.PT25is = "";
            this.PT26is = "";
            this.PT27is = "";
            this.PT28is = "";
            this.PT29is = "";
            this.PT30is = "";
            this.PT31is = "";
            this.PT32is = "";
            this.PT33is = "";
            this.PT34is = "";
            this.PT35is = "";
            this.PT36is = "";
            this.PT37is = "";
            this.PT38is = "";
            this.PT39is = "";
            // This is the same assignment as the others. PT1is to PT80is are filled in ascending
            // order, and the order has no effect because nothing observes it.
            this.PT40is = "";
            this.PT41is = "";
            this.PT42is = "";
            this.PT43is = "";
            this.PT44is = "";
            this.PT45is = "";
            this.PT46is = "";
            this.PT47is = "";
            this.PT48is = "";
            this.PT49is = "";
            this.PT50is = "";
            this.PT51is = "";
            this.PT52is = "";
            this.PT53is = "";
            this.PT54is = "";
            this.PT55is = "";
            this.PT56is = "";
            this.PT57is = "";
            this.PT58is = "";
            this.PT59is = "";
            this.PT60is = "";
            this.PT61is = "";
            this.PT62is = "";
            this.PT63is = "";
            this.PT64is = "";
            this.PT65is = "";
            this.PT66is = "";
            this.PT67is = "";
            this.PT68is = "";
            this.PT69is = "";
            this.PT70is = "";
            this.PT71is = "";
            this.PT72is = "";
            this.PT73is = "";
            this.PT74is = "";
            this.PT75is = "";
            this.PT76is = "";
            this.PT77is = "";
            this.PT78is = "";
            this.PT79is = "";
            // This is the final assignment. After it runs, every PTnis property returns a non-null
            // string until a caller explicitly stores null.
            this.PT80is = "";
        }
    }
}
