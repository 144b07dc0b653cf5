/*
 * Keeps a process-wide list of named numeric variables and lets callers look them up, set them and
 * substitute a name with its value. Each Varial raises data_change and then runs its operation
 * callback only when an assignment through value actually changes the number; writes to the public
 * _value field skip both. Varies holds the shared static list, and every lookup is a linear scan
 * using globalfunction.Compare that takes the first match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindowsApplication1;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace WindowsApplication1
{
    public class Varial
    {
        public string name;
        public double _value;
        public globalfunction.update_data operation;
        public delegate void data_changeEventHandler(double v);
        private data_changeEventHandler data_changeEvent;
        public event data_changeEventHandler data_change
        {
            add
            {
                data_changeEvent = (data_changeEventHandler)Delegate.Combine(data_changeEvent, value);
            }
            remove
            {
                data_changeEvent = (data_changeEventHandler)Delegate.Remove(data_changeEvent, value);
            }
        }

        public void do_nothing()
        {
        }

        public double value
        {
            get
            {
                return _value;
            }

            set
            {
                // Comparison is exact, so NaN differs from itself and assigning NaN notifies every
                // time.
                if (value != _value)
                {
                    _value = value;
                    // Copying the delegate first keeps a handler removed between the null check
                    // and the call from causing a null invocation.
                    var handler = data_changeEvent;
                    if (!(handler == null))
                    {
                        handler(value);
                    }
                    operation();
                }
            }
        }

        public Varial(string vName, double val = 0.0)
        {
            this.name = vName;
            this._value = val;
            // Defaulting to an empty method lets the setter call operation without a null check;
            // assigning null would make it throw.
            this.operation = do_nothing;
        }
    }




    public class Varies
    {
        public static List<Varial> Item = new List<Varial>();

        public static void Reset()
        {
            // Varial objects held elsewhere keep working but are no longer found by name.
            Item = new List<Varial>();
        }

        public static int Existed(string name)
        {
            int i = 0;

            for (i = 0; i <= Item.Count - 1; i++)
            {
                // Check if a variable of this name already exists
                if ((globalfunction.Compare(Item[i].name, name)))
                {
                    return i;
                }
            }
            return -1;
        }

        public static void Add(string name, double value = 0.0)
        {
            int index = Existed(name);
            if (index < 0)
            {
                Item.Add(new Varial(name, value));
            }
            else
            {
                // Only a positive value overwrites an existing entry, and it writes _value, so no
                // event fires: after Add("x", 5), Add("x", 0) keeps 5 while Add("x", 3) silently
                // sets 3.
                if (value > 0.0)
                {
                    // If given an initial value, reset it
                    Item[index]._value = value;
                }
            }
           
        }

        public static void Update(string name, double value)
        {
            int i = 0;
            for (i = 0; i <= Item.Count - 1; i++)
            {
                if (globalfunction.Compare(name, Item[i].name))
                {
                    // Going through the property notifies subscribers; an unknown name is ignored.
                    Item[i].value = value;
                    break;
                }
            }
        }

        public static string Replace(string s)
        {
            int i = 0;
            for (i = 0; i <= Item.Count - 1; i++)
            {
                if (globalfunction.Compare(s, Item[i].name))
                {
                    return Conversions.ToString(Item[i].value);
                }
            }
            // A string matching no variable is passed through unchanged, e.g. with x at 2.5,
            // Replace("x") gives "2.5" and Replace("y") gives "y".
            return s;
        }
    }
}
