/*
 * Holds the settings for a database connection, raises PropertyChanged when most of them change,
 * and builds a provider connection string from whatever values are set when it is called. Each
 * notifying property's setter compares the new value with its backing field and raises the event
 * only on a real change, through one shared helper. am_GetConnectionString reads DataBaseType to
 * choose one of three formats, so the type and values must be set before calling it. ap_IsComplete
 * is a separate check and is not consulted by the builder. CustomConfiguration and MSSQLDBUser are
 * plain auto-properties and raise no event.
 */
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data.Common;
using DB2 = IBM.Data.DB2.iSeries;
using System.Data.SqlClient;
using OBMERA.Core.NORSAVAN.Base;
using System.Runtime.CompilerServices;
using DB2LUW = IBM.Data.DB2;
namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    public class AB_ConnectionParms : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Backing fields for the notifying properties; writing them directly skips the change
        /// event.
        /// </summary>
        ServerType _dataBaseType;
        string _dataSource;
        string _Database;
        string _userId;
        string _password;
        string _collection;
        bool? _useSSL;
        string _LibraryList;
        string _Naming;

        #endregion Fields

     

        #region Properties

        /// <summary>
        /// Return true if all required prpoerties are provided
        /// </summary>
        public bool ap_IsComplete
        {
            // Requires DataSource, UserID and Password to be non-whitespace, plus either
            // Collection or CustomConfiguration. For example, with only a Collection missing but
            // CustomConfiguration set, it is still true. DataBaseType and Database are not
            // checked.
            get { return (!string.IsNullOrWhiteSpace(DataSource) && !string.IsNullOrWhiteSpace(UserID) && !string.IsNullOrWhiteSpace(Password)
                && (!string.IsNullOrWhiteSpace(Collection) || !string.IsNullOrWhiteSpace(CustomConfiguration))); }
        }

        public ServerType DataBaseType
        {
            get { return _dataBaseType; }
            set
            {
                // String comparison here is by value, so assigning an equal string raises no
                // event.
                if (_dataBaseType != value)
                {
                    _dataBaseType = value;
                    _FirePropertyChanged();
                }
            }
        }
        public string DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource != value)
                {
                    _dataSource = value;
                    _FirePropertyChanged();
                }
            }
        }
        public string Database
        {
            get { return _Database; }
            set
            {
                if (_Database != value)
                {
                    _Database = value;
                    _FirePropertyChanged();
                }
            }
        }
        public string UserID
        {
            get { return _userId; }
            set
            {
                if (_userId != value)
                {
                    _userId = value;
                    _FirePropertyChanged();
                }
            }
        }
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    _FirePropertyChanged();
                }
            }
        }
        public string Collection
        {
            get { return _collection; }
            set
            {
                if (_collection != value)
                {
                    _collection = value;
                    _FirePropertyChanged();
                }
            }
        }
        /// <summary>
        /// Tri-state: null leaves the SSL key out of the iSeries string entirely, while true or
        /// false writes it explicitly.
        /// </summary>
        public bool? UseSSL
        {
            get { return _useSSL; }
            set
            {
                if (_useSSL != value)
                {
                    _useSSL = value;
                    _FirePropertyChanged();
                }
            }
        }
        public string LibraryList
        {
            get { return _LibraryList; }
            set
            {
                if (_LibraryList != value)
                {
                    _LibraryList = value;
                    _FirePropertyChanged();
                }
            }
        }
        public string Naming
        {
            get { return _Naming; }
            set
            {
                if (_Naming != value)
                {
                    _Naming = value;
                    _FirePropertyChanged();
                }
            }
        }

      
        /// <summary>
        /// Custom parameters for that aren't in the default list (Properties)
        /// </summary>
        public string CustomConfiguration { get; set; }


        public string MSSQLDBUser { get; set; }

        #endregion Properties

        #region Constructors

        public AB_ConnectionParms()
        { }

        /// <summary>
        /// The parameter named Database is the ServerType, which is why the database name must be
        /// assigned through this.Database. Values go through the setters, but the event has no
        /// subscribers yet during construction.
        /// </summary>
        public AB_ConnectionParms(ServerType Database, string DBSource, string DBName, string DBUser, string DBPassword, string DBCollection)
        {
            DataBaseType = Database;
            DataSource = DBSource;
            UserID = DBUser;
            Password = DBPassword;
            Collection = DBCollection;
            this.Database = DBName;
        }

        #endregion Constructors

        #region Connection

        /// <summary>
        /// Create the connection string based on inputted properties
        /// </summary>
        /// <returns></returns>
        public string am_GetConnectionString()
        {
            string mc_return2;
            // Any ServerType other than the three handled cases falls to default and yields an
            // empty string.
            switch (DataBaseType)
            {
                case ServerType.ISeries:

                    StringBuilder mc_return = new StringBuilder();
                    if (!string.IsNullOrWhiteSpace(DataSource))
                        mc_return.AppendFormat("Data Source={0};", DataSource);
                    if (!string.IsNullOrWhiteSpace(UserID))
                        mc_return.AppendFormat("User Id={0};", UserID);
                    if (!string.IsNullOrWhiteSpace(Password))
                        mc_return.AppendFormat("Password={0};", Password);
                    // Collection takes priority. If it is empty but LibraryList is set, the empty
                    // branch adds nothing here because LibraryList is appended just below. Only
                    // when both are empty is the user library list used, with system naming unless
                    // Naming is given.
                    if (!string.IsNullOrWhiteSpace(Collection))
                        mc_return.AppendFormat("Default Collection={0};", Collection);
                    else if (!string.IsNullOrWhiteSpace(LibraryList))
                    { }
                    else
                    {
                        // Example: DataSource "h", UserID "u", Password "p", everything else empty
                        // gives "Data Source=h;User
                        // Id=u;Password=p;LibraryList=*USRLIBL;Naming=System;".
                        mc_return.Append("LibraryList=*USRLIBL;");
                        if (string.IsNullOrWhiteSpace(Naming))
                            mc_return.Append("Naming=System;");
                    }
                    // When Collection and LibraryList are both set, both keys appear in the
                    // output.
                    if (!string.IsNullOrWhiteSpace(LibraryList))
                    {
                        mc_return.AppendFormat("LibraryList={0};", LibraryList);
                    }
                    if (!string.IsNullOrWhiteSpace(Naming))
                        mc_return.AppendFormat("Naming={0};", Naming);
                    // Example: UseSSL true appends "SSL=TRUE;".
                    if (UseSSL != null)
                        mc_return.AppendFormat("SSL={0};", (UseSSL == true) ? "TRUE" : "FALSE");
                    // CustomConfiguration is appended verbatim with no separator added, so it must
                    // already be written as key=value pairs.
                    if (!string.IsNullOrWhiteSpace(CustomConfiguration))
                        mc_return.Append(CustomConfiguration + "");
                    return mc_return.ToString();
                case ServerType.MSSQL:
                    // Every key is written even when its value is empty, and Collection, not
                    // Database, supplies Initial Catalog. Example: "s", Collection "c", "u", "p"
                    // gives "Data Source=s;Initial Catalog=c;User Id=u;Password=p;".
                    mc_return2 = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};",
                    DataSource, Collection, UserID, Password);
                    if (!string.IsNullOrWhiteSpace(CustomConfiguration))
                        mc_return2 += CustomConfiguration;
                    return mc_return2;
                case ServerType.Mainframe:
                    // Follows the same skeleton as the iSeries branch, but with Server, Database,
                    // UserId and CurrentSchema keys. This branch never emits an SSL key.
                    StringBuilder mc_return3 = new StringBuilder();
                    if (!string.IsNullOrWhiteSpace(DataSource))
                        mc_return3.AppendFormat("Server={0};", DataSource);
                    if (!string.IsNullOrWhiteSpace(Database))
                        mc_return3.AppendFormat("Database={0};", Database);
                    if (!string.IsNullOrWhiteSpace(UserID))
                        mc_return3.AppendFormat("UserId={0};", UserID);
                    if (!string.IsNullOrWhiteSpace(Password))
                        mc_return3.AppendFormat("Password={0};", Password);
                    // Same priority as the iSeries branch: CurrentSchema from Collection first,
                    // then an explicit LibraryList, else the user library list with system naming.
                    if (!string.IsNullOrWhiteSpace(Collection))
                        mc_return3.AppendFormat("CurrentSchema={0};", Collection);
                    else if (!string.IsNullOrWhiteSpace(LibraryList))
                    { }
                    else
                    {
                        mc_return3.Append("LibraryList=*USRLIBL;");
                        if (string.IsNullOrWhiteSpace(Naming))
                            mc_return3.Append("Naming=System;");
                    }
                    if (!string.IsNullOrWhiteSpace(LibraryList))
                    {
                        mc_return3.AppendFormat("LibraryList={0};", LibraryList);
                    }
                    if (!string.IsNullOrWhiteSpace(Naming))
                        mc_return3.AppendFormat("Naming={0};", Naming);
                    if (!string.IsNullOrWhiteSpace(CustomConfiguration))
                        mc_return3.Append(CustomConfiguration + "");
                    return mc_return3.ToString();
                default:
                    return "";
            }
        }

     

        #endregion Connection

        #region Notify Pattern

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters pass no argument. The
        /// null check avoids invoking an event that has no subscribers.
        /// </summary>
        void _FirePropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Notify Pattern
    }
}
