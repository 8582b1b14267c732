// Stands in for the mail server (SMTP, mail_host in App.config) to which "Wyślij raporty" of FmRozliczeniaWynik sends
// the receivables reports. It listens on 127.0.0.1, accepts every message without authentication or encryption and
// keeps each one as received (headers and MIME body) in Wiadomosci, so that a test can read it. Started on its own
// (arguments: host and port, by default 127.0.0.1 25), it prints the sender, recipients, subject and attachments of each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SelroTro.Zastepniki
{
    public sealed class SerwerSmtp : IDisposable
    {
        private readonly TcpListener _nasluch;
        private readonly Thread _watek;
        private readonly List<string> _wiadomosci = new List<string>();

        static void Main(string[] args)
        {
            string host = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 25;
            new SerwerSmtp(port, host);
            Console.WriteLine("Serwer poczty: " + host + ":" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        public SerwerSmtp(int port, string host = "127.0.0.1")
        {
            _nasluch = new TcpListener(IPAddress.Parse(host), port);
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
            string polecenie, nadawca = "";
            List<string> odbiorcy = new List<string>();
            while ((polecenie = czytnik.ReadLine()) != null)
            {
                string slowo = polecenie.Split(' ')[0].ToUpperInvariant();
                if (slowo == "QUIT")
                {
                    pisarz.WriteLine("221 localhost");
                    return;
                }
                if (slowo == "MAIL")
                {
                    nadawca = Adres(polecenie);
                    odbiorcy.Clear();
                }
                if (slowo == "RCPT")
                    odbiorcy.Add(Adres(polecenie));
                if (slowo == "DATA")
                {
                    pisarz.WriteLine("354 Koniec: <CRLF>.<CRLF>");
                    StringBuilder tresc = new StringBuilder();
                    string wiersz;
                    while ((wiersz = czytnik.ReadLine()) != null && wiersz != ".")
                        tresc.AppendLine(wiersz.StartsWith(".") ? wiersz.Substring(1) : wiersz);
                    string wiadomosc = tresc.ToString();
                    lock (_wiadomosci)
                        _wiadomosci.Add(wiadomosc);
                    Wypisz(nadawca, odbiorcy, wiadomosc);
                }
                pisarz.WriteLine("250 OK");
            }
        }

        private static string Adres(string polecenie)
        {
            return polecenie.Substring(polecenie.IndexOf(':') + 1).Trim().Trim('<', '>');
        }

        private static void Wypisz(string nadawca, List<string> odbiorcy, string tresc)
        {
            // Wiersze nagłówków zawinięte na kilka linii łączy w jeden.
            string naglowki = Regex.Replace(tresc, "\r?\n[ \t]+", " ");
            Match temat = Regex.Match(naglowki, "^Subject: *(.*?)\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            List<string> zalaczniki = new List<string>();
            foreach (Match nazwa in Regex.Matches(naglowki, "^Content-Disposition: *attachment;.*?filename=\"?([^\";\r\n]+)", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                zalaczniki.Add(Odkoduj(nazwa.Groups[1].Value));
            Console.WriteLine("Od: " + nadawca + "; do: " + string.Join(", ", odbiorcy) + "; temat: " + Odkoduj(temat.Groups[1].Value)
                + "; załączniki: " + string.Join(", ", zalaczniki));
        }

        /// <summary>
        /// Słowa zakodowane w nagłówku (RFC 2047, =?zestaw?B|Q?tekst?=) jako zwykły tekst.
        /// </summary>
        private static string Odkoduj(string naglowek)
        {
            return Regex.Replace(naglowek, "=\\?([^?]+)\\?([BbQq])\\?([^?]*)\\?=\\s*", s =>
            {
                Encoding kodowanie = Encoding.GetEncoding(s.Groups[1].Value);
                if (s.Groups[2].Value.ToUpperInvariant() == "B")
                    return kodowanie.GetString(Convert.FromBase64String(s.Groups[3].Value));
                List<byte> bajty = new List<byte>();
                string q = s.Groups[3].Value.Replace('_', ' ');
                for (int i = 0; i < q.Length; i++)
                {
                    if (q[i] != '=')
                        bajty.Add((byte)q[i]);
                    else
                    {
                        bajty.Add(Convert.ToByte(q.Substring(i + 1, 2), 16));
                        i += 2;
                    }
                }
                return kodowanie.GetString(bajty.ToArray());
            });
        }

        public void Dispose()
        {
            _nasluch.Stop();
            _watek.Join();
        }
    }
}
