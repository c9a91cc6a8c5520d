/*
 * Holds one customer's identity, address and contact details as a plain data object. Every
 * property reads and writes its backing field directly, with no validation, trimming or change
 * notification, so null or empty strings are stored as given. Nothing here links the fields
 * together, and callers may fill and read them in any order.
 */
namespace Nice.Systems.Configurations.Installations
{
    public class Customer
    {
        /// <summary>
        /// Text key kept apart from the numeric Id; the two are set independently and nothing here
        /// keeps them in step.
        /// </summary>
        private string deviceId;
        private int id;	//Used on db
        private string name;
        private string address;
        private string city;
        private string country;
        private string state;
        private string zipCode;
        private string phone;
        private string fax;
        private string email;

        public string DeviceId {
            get {
                return deviceId;
            }
            set {
                deviceId = value;
            }
        }
        /// <summary>
        /// Defaults to 0 until assigned, and the setter accepts any value, including negatives.
        /// </summary>
        public int Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }
        public string Name {
            get {
                return name;
            }
            set {
                this.name = value;
            }
        }
        /// <summary>
        /// Address, City, State, ZipCode and Country are separate free-text fields with no format
        /// rules applied.
        /// </summary>
        public string Address {
            get {
                return address;
            }
            set {
                address = value;
            }
        }
        public string City {
            get {
                return city;
            }
            set {
                city = value;
            }
        }
        public string Country {
            get {
                return country;
            }
            set {
                country = value;
            }
        }
        public string State {
            get {
                return state;
            }
            set {
                state = value;
            }
        }
        public string ZipCode {
            get {
                return zipCode;
            }
            set {
                zipCode = value;
            }
        }
        public string Phone {
            get {
                return phone;
            }
            set {
                phone = value;
            }
        }
        public string Fax {
            get {
                return fax;
            }
            set {
                fax = value;
            }
        }
        public string Email {
            get {
                return email;
            }
            set {
                email = value;
            }
        }

    }//Customer
}//nmespace
