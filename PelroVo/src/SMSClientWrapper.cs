/*
 * Creates an SMS server client and sets the process-wide default web proxy to the given one, then
 * closes the client and puts the saved proxy back on Dispose.
 */
using System;
using System.Net;


namespace PelroVo
{
	internal class SMSClientWrapper : IDisposable
	{
		// API
		private SMSServer.SMSServerClient m_client;
		internal SMSServer.SMSServerClient Client
		{
			get { return m_client; }
		}

		// Helpers
		private IWebProxy m_proxyBackup = WebRequest.DefaultWebProxy;

		internal SMSClientWrapper(IWebProxy aProxy)
		{
			m_client = new SMSServer.SMSServerClient();
			m_proxyBackup = WebRequest.DefaultWebProxy;
			WebRequest.DefaultWebProxy = aProxy;
		}

		public void Dispose()
		{
			m_client.Close();
			m_client = null;
			WebRequest.DefaultWebProxy = m_proxyBackup;
		}
	}
}
