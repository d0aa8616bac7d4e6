/*
 * Value type that pairs an application address with a port, both kept as strings.
 */
namespace VALRELIO.Studio.Common.Integration
{
    public struct AppUrl
    {
        public string Adress;
        public string Port;

        public AppUrl(string address, string port)
        {
            Adress = address;
            Port = port;
        }
    }
}
