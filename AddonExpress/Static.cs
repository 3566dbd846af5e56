/*
 * Sends form data to a server script and checks e-mail address syntax. PosliData posts one "data"
 * field to the address from SettingsForm plus the script path and returns the UTF-8 response
 * through msg.
 */
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;

namespace AddonExpress
{
    internal static class Static
    {
        internal static bool PosliData(string script, string data, out string msg)
        {
            string URI = SettingsForm.GetServerAdress() + script;
            using (WebClient wc = new WebClient())
            {
                msg = string.Empty;
                wc.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
                var vals = new NameValueCollection { { "data", data } };
                byte[] result;
                try
                {
                    // A network failure is reported through msg as the exception's text, with
                    // false returned.
                    result = wc.UploadValues(URI, "POST", vals);
                }
                catch (WebException ex)
                {
                    msg = ex.Message;
                    return false;
                }
                if (result != null && result.Length > 0)
                {
                    string str = System.Text.Encoding.UTF8.GetString(result);
                    if (str.Length == 0)
                    {
                        return false;
                    }
                    msg = str;
                    return true;
                }
                // This fixed code string is returned in msg when the server sends back no bytes.
                msg = "NepodariloSeSpojitSeServerem";
                return false;
            }
        }
        
        internal static bool IsValidEmail(string email)
        {
            try
            {
                var addr = new MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }   
    }
}
