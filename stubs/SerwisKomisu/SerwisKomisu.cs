// Zastępuje usługę sieciową komisu dostawcy (MPF), której nie ma poza jego siecią. Na zapytanie
// GET ?fiks=&cyvedor=&pin= odpowiada tekstem "wartość całkowita|wartość niesprzedana" policzonym
// z pliku danych (komis.txt), a na nieznane dane logowania kodem 403.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace SerwisKomisu
{
    public static class UslugaKomisu
    {
        /// <summary>
        /// Argumenty: adres nasłuchu (domyślnie http://127.0.0.1:8735/komis/) i plik danych.
        /// </summary>
        static void Main(string[] args)
        {
            string adres = args.Length > 0 ? args[0] : "http://127.0.0.1:8735/komis/";
            string plik = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "komis.txt");
            Uruchom(adres, plik);
            Console.WriteLine("Usługa komisu: " + adres);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Uruchom(string adres, string plik)
        {
            HttpListener sluchacz = new HttpListener();
            sluchacz.Prefixes.Add(adres);
            sluchacz.Start();
            new Thread(() => Obsluguj(sluchacz, plik)) { IsBackground = true }.Start();
            return sluchacz;
        }

        private static void Obsluguj(HttpListener sluchacz, string plik)
        {
            while (true)
            {
                HttpListenerContext zapytanie;
                try
                {
                    zapytanie = sluchacz.GetContext();
                }
                catch (Exception) when (!sluchacz.IsListening)
                {
                    return;
                }
                using (HttpListenerResponse odpowiedz = zapytanie.Response)
                {
                    string wynik = Wartosc(plik, zapytanie.Request.QueryString["fiks"], zapytanie.Request.QueryString["cyvedor"],
                        zapytanie.Request.QueryString["pin"]);
                    if (wynik == null)
                    {
                        odpowiedz.StatusCode = 403;
                        continue;
                    }
                    byte[] tresc = Encoding.UTF8.GetBytes(wynik);
                    odpowiedz.ContentType = "text/plain; charset=utf-8";
                    odpowiedz.OutputStream.Write(tresc, 0, tresc.Length);
                }
            }
        }

        /// <summary>
        /// Suma ilość × cena i ilość niesprzedana × cena pozycji klienta; null, gdy klienta o tych
        /// danych logowania nie ma w pliku.
        /// </summary>
        private static string Wartosc(string plik, string fiks, string cyvedor, string pin)
        {
            string[][] pozycje = File.ReadAllLines(plik)
                .Where(l => l.Trim() != "" && !l.StartsWith("#"))
                .Select(l => l.Split(';'))
                .Where(p => p[0] == fiks && p[1] == cyvedor && p[2] == pin)
                .ToArray();
            if (pozycje.Length == 0)
                return null;
            decimal calkowita = pozycje.Sum(p => Liczba(p[4]) * Liczba(p[6]));
            decimal niesprzedana = pozycje.Sum(p => Liczba(p[5]) * Liczba(p[6]));
            return calkowita.ToString("0.00", CultureInfo.InvariantCulture) + "|" + niesprzedana.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static decimal Liczba(string tekst)
        {
            return decimal.Parse(tekst, CultureInfo.InvariantCulture);
        }
    }
}
