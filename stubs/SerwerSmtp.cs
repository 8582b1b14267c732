// Stands in for the mail server (SMTP, mail_host in App.config) to which "Wyślij raporty" of FmRozliczeniaWynik sends
// the receivables reports. It listens on 127.0.0.1, accepts every message without authentication or encryption and
// keeps each one as received (headers and MIME body) in Wiadomosci, so that a test can read it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SelroTro.Zastepniki
{
    public sealed class SerwerSmtp : IDisposable
    {
        private readonly TcpListener _nasluch;
        private readonly Thread _watek;
        private readonly List<string> _wiadomosci = new List<string>();

        public SerwerSmtp(int port)
        {
            _nasluch = new TcpListener(IPAddress.Loopback, port);
            _nasluch.Start();
            _watek = new Thread(Nasluchuj) { IsBackground = true };
            _watek.Start();
        }

        public List<string> Wiadomosci
        {
            get { lock (_wiadomosci) return new List<string>(_wiadomosci); }
        }

        private void Nasluchuj()
        {
            try
            {
                while (true)
                    using (TcpClient klient = _nasluch.AcceptTcpClient())
                        Rozmawiaj(klient.GetStream());
            }
            catch (SocketException)
            {
                // Dispose zatrzymał nasłuch.
            }
        }

        private void Rozmawiaj(Stream strumien)
        {
            StreamReader czytnik = new StreamReader(strumien, Encoding.ASCII);
            StreamWriter pisarz = new StreamWriter(strumien, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            pisarz.WriteLine("220 localhost SMTP");
            string polecenie;
            while ((polecenie = czytnik.ReadLine()) != null)
            {
                string slowo = polecenie.Split(' ')[0].ToUpperInvariant();
                if (slowo == "QUIT")
                {
                    pisarz.WriteLine("221 localhost");
                    return;
                }
                if (slowo == "DATA")
                {
                    pisarz.WriteLine("354 Koniec: <CRLF>.<CRLF>");
                    StringBuilder tresc = new StringBuilder();
                    string wiersz;
                    while ((wiersz = czytnik.ReadLine()) != null && wiersz != ".")
                        tresc.AppendLine(wiersz.StartsWith(".") ? wiersz.Substring(1) : wiersz);
                    lock (_wiadomosci)
                        _wiadomosci.Add(tresc.ToString());
                }
                pisarz.WriteLine("250 OK");
            }
        }

        public void Dispose()
        {
            _nasluch.Stop();
            _watek.Join();
        }
    }
}
