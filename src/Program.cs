/*
 * Models an amount of money whose equality, hashing and comparison operators depend on amount and
 * currency but not on material. Main builds two one-dollar objects of different material, sums
 * them through AddMoney and prints each object's hash code and fields.
 */
using System;

namespace ValObject
{
    class Money
    {
        readonly string _currencyType;
        readonly double _value;
        readonly string _material;

        public Money(string currencyType, double value, string material)
        {
            _currencyType = currencyType;
            _value = value;
            _material = material;
        }

        public double Value
        {
            get { return _value; }
        }

        public string CurrencyType
        {
            get { return _currencyType; }
        }

        public string Material
        {
            get { return _material; }
        }

        public override bool Equals(Object obj)
        {
            Money m = obj as Money;
            // A non-Money argument becomes null through the as cast and compares unequal; material
            // is not checked, so a one-dollar coin equals a one-dollar note.
            if (!ReferenceEquals(m, null) && m.Value == Value && m.CurrencyType == CurrencyType)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Built from the same two fields as Equals, so equal values hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(Value, CurrencyType);
        }

        public static bool operator ==(Money m1, Money m2)
        {
            if(m1.Value == m2.Value && m1.CurrencyType == m2.CurrencyType)
            {
                return true;
            }
            else return false;
        }

        public static bool operator !=(Money m1, Money m2)
        {
            // This is the exact negation of the == test, so for any pair exactly one of the two
            // operators holds.
            if (m1.Value != m2.Value || m1.CurrencyType != m2.CurrencyType)
            {
                return true;
            }
            else return false;
        }

        public Money AddMoney(Money m)
        {
            // Only the amounts are summed; the result always carries "dollar" and "electronic"
            // whatever the inputs hold, so 1 plus 1 gives 2 dollar electronic.
            return new Money("dollar", m.Value + Value, "electronic");
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            Money m1 = new Money("dollar", 1, "coin");
            Money m2 = new Money("dollar", 1, "paper");
            Money m3 = m1.AddMoney(m2);

            Console.WriteLine("\n");
            // m1 and m2 print the same hash code because material is not hashed; HashCode seeds
            // itself per process, so the numbers change between runs.
            Console.WriteLine("m1 object with hashcode: " + m1.GetHashCode() + " and is " + m1.Value + " " + m1.CurrencyType + " of type " + m1.Material);
            Console.WriteLine("m2 object with hashcode: " + m2.GetHashCode() + " and is " + m2.Value + " " + m2.CurrencyType + " of type " + m2.Material);
            Console.WriteLine("Adding money of object m1 and m2");
            Console.WriteLine("m3 object with hashcode: " + m3.GetHashCode() + " and is " + m3.Value + " " + m3.CurrencyType + " of type " + m3.Material);
        }
    }
}
