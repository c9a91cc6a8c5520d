/*
 * Holds an activation key's counter, expiry time and passport. The passport reaches XML only
 * through the XmlPassport wrapper property, while the raw property is hidden from XmlSerializer.
 * Encode and Decode are virtual hooks: here Encode returns null and Decode does nothing, so any
 * byte form comes from overrides.
 */
using System;
using System.Xml.Serialization;

namespace Nice.Common.Activation
{
    public class ActivationKey
    {
        private int counter;

        public int Counter
        {
            get { return counter; }
            set { counter = value; }
        }
        private DateTime validUntil;

        public DateTime ValidUntil
        {
            get { return validUntil; }
            set { validUntil = value; }
        }
        private BasePassport passport;

        [XmlIgnore]
        public BasePassport Passport
        {
            get { return passport; }
            set { passport = value; }
        }

        [XmlElement("Passport")]
        public PassportSerializer XmlPassport
        {
            get 
            {
                // A null wrapper means XmlSerializer writes no Passport element.
                if (Passport == null)
                    return null;
                return new PassportSerializer(Passport);
            }
            set
            {
                passport = value.Passport;
            }
        }

        public virtual byte[] Encode()
        {
            return null;
        }
        public virtual void Decode(byte[] data)
        {
        }
   }
}
