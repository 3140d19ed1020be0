/*
 * Holds a time as separate minutes, seconds and milliseconds, and raises PropertyChanged whenever
 * a setter changes one of them, so bound views can refresh. Times come in through the constructors
 * or UpdateFromTimeSpan. They go back out as a TimeSpan, as total seconds or as mm:ss.fff text.
 * Equality and the hash both use the same three parts, so equal items hash alike.
 */
using System;
using System.ComponentModel;

namespace FTManager_Bll.CalbeTro.RunInfo
{
    [Serializable]
    public class CircuitTypeItem : INotifyPropertyChanged
    {
        private int minutes;
        private int seconds;
        private int milliseconds;

        public event PropertyChangedEventHandler PropertyChanged;

        public CircuitTypeItem() { }
        public CircuitTypeItem(int min, int sec, int mili)
        {
            this.minutes = min;
            this.seconds = sec;
            this.milliseconds = mili;
        }
        public CircuitTypeItem(TimeSpan time)
        {
            // Hours and days fold into minutes here: 1h 2m 3.5s has TotalMinutes 62.058, which
            // floors to 62, with 3 seconds and 500 milliseconds. This constructor writes fields
            // directly, so it raises no events.
            this.minutes = Convert.ToInt32(Math.Floor(time.TotalMinutes));
            this.seconds = time.Seconds;
            this.milliseconds = time.Milliseconds;
        }

        public int Minutes
        {
            get { return this.minutes; }
            set 
            { 
                if(value != this.minutes)
                {
                    this.minutes = value;
                    NotifyPropertyChanged("Minutes");
                }
            }
        }

        public int Seconds
        {
            get { return this.seconds; }
            set 
            { 
                if(value != this.seconds)
                {
                    this.seconds = value;
                    NotifyPropertyChanged("Seconds");
                }
            }
        }

        public int Milliseconds
        {
            get { return this.milliseconds; }
            set 
            { 
                if(value != this.milliseconds)
                {
                    this.milliseconds = value;
                    NotifyPropertyChanged("Milliseconds");
                }
            }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            if(PropertyChanged != null)
            {
                // The event carries the property name as a string literal, so renaming a property
                // means updating that string in its setter.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public TimeSpan GetTimeSpan()
        {
            // The TimeSpan constructor normalises the parts, so 62 minutes comes back as 1h 2m.
            // Out-of-range parts, such as 75 seconds, simply carry over into the next unit.
            return new TimeSpan(0, 0, this.Minutes, this.Seconds, this.Milliseconds);
        }

        public void UpdateFromTimeSpan(TimeSpan t)
        {
            // This goes through the setters, so it raises one event for each part that actually
            // changed, in the order Minutes, Seconds, Milliseconds.
            this.Minutes = Convert.ToInt32(Math.Floor(t.TotalMinutes));
            this.Seconds = t.Seconds;
            this.Milliseconds = t.Milliseconds;
        }

        public double GetTotalSeconds()
        {
            return new TimeSpan(0, 0, this.Minutes, this.Seconds, this.Milliseconds).TotalSeconds;
        }

        public override string ToString()
        {
            // The formats only set minimum widths, so 62 minutes, 3 seconds and 500 milliseconds
            // prints as "62:03.500".
            return $"{Minutes:00}:{Seconds:00}.{Milliseconds:000}";
        }

        public object Clone()
        {
            // The copy goes through the setters of a fresh item that has no subscribers yet, so no
            // events fire and the clone shares no listeners with the original.
            CircuitTypeItem newItem = new CircuitTypeItem();
            newItem.Minutes = this.Minutes;
            newItem.Seconds = this.Seconds;
            newItem.Milliseconds = this.Milliseconds;

            return newItem;
        }

        public static bool operator !=(CircuitTypeItem objeto1, CircuitTypeItem objeto2) { return !(objeto1 == objeto2); }
        public static bool operator ==(CircuitTypeItem objeto1, CircuitTypeItem objeto2)
        {
            try
            {
                // Comparar referencias
                if ((object)objeto1 == (object)objeto2)
                {
                    return true;
                }
                // The casts to object keep these checks from calling this overloaded operator
                // recursively.
                if (((object)objeto1 == null) || ((object)objeto2 == null))
                {
                    return false;
                }

                // Comparar propiedad a propiedad

                if (objeto1.Minutes != objeto2.Minutes)
                    return false;

                if (objeto1.Seconds != objeto2.Seconds)
                    return false;

                if (objeto1.Milliseconds != objeto2.Milliseconds)
                    return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public override bool Equals(object obj)
        {
            try
            {
                if ((object)this == obj)
                {
                    return true;
                }

                if ((object)this == null || obj == null)
                {
                    return false;
                }

                // An object that is not a CircuitTypeItem makes this cast throw, and the catch
                // below turns that into false.
                CircuitTypeItem other = (CircuitTypeItem)obj;

                if (!Minutes.Equals(other.Minutes))
                    return false;

                if (!Seconds.Equals(other.Seconds))
                    return false;

                if (!Milliseconds.Equals(other.Milliseconds))
                    return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            // For 1:02.500 the steps give 92, then 646, then 5022, because an int's hash is its
            // own value.
            int hash = 13;
            hash = (hash * 7) + Minutes.GetHashCode();
            hash = (hash * 7) + Seconds.GetHashCode();
            hash = (hash * 7) + Milliseconds.GetHashCode();

            return hash;
        }

    }
}
