/*
 * Holds the REST endpoint addresses as string constants, all on one host and each a full URL.
 * Because they are const, their values are compiled into every caller, so callers must be rebuilt
 * when an address changes. The class has no instance state or behaviour.
 */
using System.Net.Http;
using System.Web;

namespace TestInfragistics.Connection
{
    public class ConnectionRestStrings
    {
        #region SERVER
        /// <summary>
        /// Paths follow the pattern api/&lt;controller&gt;/&lt;action&gt;.
        /// </summary>
        public const string UserConnection = "http://services.example/api/User/GetUser";
        public const string AppointmentConnection = "http://services.example/api/Appuntamento/GetAppuntamentoTecnico";
        public const string Validation = "http://services.example/api/Appuntamento/PostConvalida";
        public const string Call = "http://services.example/api/Chiamate/GetChiamate";
        public const string Customer = "http://services.example/api/Appuntamento/GetInfoAppuntamento";
        public const string CreaApp = "http://services.example/api/Appuntamento/PostAppuntamento";
        public const string AutoDisponibili = "http://services.example/api/Appuntamento/GetMacchinaDay";

        #endregion
    }
}
