/*
 * Tests whether an address is reachable by sending a request and accepting the reply only if its
 * final host, lowercased, is contained in the requested host, so a redirect to another host gives
 * false.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Security.Permissions;
using System.Windows.Forms;

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
	public class AB_TestClient : WebClient
    {
		public bool HeadOnly { get; set; }

		public bool am_TestConnection(Uri address)
        {
            try
            {
				var request = base.GetWebRequest(address);
				using (var response = request.GetResponse())
				{
					if(response != null && response.ResponseUri != null && response.ResponseUri.Host != null && address.Host.ToLowerInvariant().Contains(response.ResponseUri.Host.ToLowerInvariant()))
						return true;
					return false;
				}
			}
            catch (Exception)
            {
				// Any failure while requesting or reading the response counts as unreachable.
				return false;
            }
        }
	}
}
