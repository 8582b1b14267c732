-- Schemat bazy modułu Raporty (PostgreSQL). Wczytywany przez db/setup.sh; można go wczytać ponownie.

create table if not exists filia (
    filia_id        serial primary key,
    skrot           varchar(20) not null,
    nazwa           varchar(100)
);

create table if not exists magazyn (
    nr_magazynu     serial primary key,
    filia_id        int references filia,
    skrot           varchar(20),
    nazwa           varchar(100),
    glowny          boolean not null default false
);

create table if not exists uzytkownik (
    uzyt_id         serial primary key,
    login           varchar(30) unique,
    nazwisko_imie   varchar(100),
    skrot           varchar(20),
    admin           char(1) not null default 'N',
    nr_profilu      int,
    email           varchar(100),
    aktywny         boolean not null default true,
    raport_wierz    boolean not null default false,
    rw_dw           varchar(200),
    rw_temat        varchar(200),
    rw_tylko_przeterminowane boolean not null default false
);

create table if not exists uprawnienie (
    nr_uprawnienia  serial primary key,
    kod             varchar(10) not null unique,
    opis            varchar(200)
);

-- Uprawnienie użytkownika w danej filii.
create table if not exists uzytkownik_uprawnienie (
    uzyt_id         int not null references uzytkownik,
    nr_uprawnienia  int not null references uprawnienie,
    filia_id        int not null references filia,
    primary key (uzyt_id, nr_uprawnienia, filia_id)
);

-- Magazyny dostępne użytkownikowi; tylko_odczyt: magazyn można tylko przeglądać.
create table if not exists uzytkownik_magazyn (
    uzyt_id         int not null references uzytkownik,
    nr_magazynu     int not null references magazyn,
    tylko_odczyt    boolean not null default false,
    primary key (uzyt_id, nr_magazynu)
);

create table if not exists modul (
    modul_id        serial primary key,
    nazwa           varchar(30) not null unique,
    opis            varchar(100)
);

insert into modul (nazwa, opis) values ('Artykuly', 'Artykuły'), ('Raporty', 'Raporty') on conflict do nothing;

create table if not exists waluta (
    nr_waluty       serial primary key,
    symbol          varchar(5) not null,
    nazwa           varchar(50),
    kurs            numeric(12,4) not null default 1,
    kurs_detaliczny numeric(12,4) not null default 1
);

-- Waluta domyślna (App.config: WalutaDomyslna), także domyślna waluta cen artykułów.
insert into waluta (symbol, nazwa) select 'PLN', 'Złoty polski' where not exists (select 1 from waluta);

create table if not exists s_stawka_vat (
    nr_stawki_vat   serial primary key,
    symbol          varchar(10),
    procent_vat     numeric(5,2) not null
);

create table if not exists s_jednostka_miary (
    nr_jednostki_miary serial primary key,
    oznaczenie      varchar(10) not null
);

-- rodzaj: 1 grupa rabatowa sprzedaży, 2 zakupu.
create table if not exists grupa_rabatowa (
    gr_id           serial primary key,
    nazwa_grupy     varchar(50) not null,
    rodzaj          smallint not null default 1
);

-- do_rozliczen: sposób używany przy spłatach należności i zobowiązań.
create table if not exists s_sposob_platnosci (
    sposob_platnosci_id serial primary key,
    symbol          varchar(10),
    nazwa           varchar(50) not null,
    do_rozliczen    boolean not null default true
);

create table if not exists trasa (
    trasa_id        serial primary key,
    kod             varchar(20),
    nazwa           varchar(100)
);

-- rodzaj: 'O' odbiorca, 'D' dostawca; nr_obslugi: opiekun (uzytkownik);
-- pochodzenie: 'K' krajowy, 'U' unijny, 'N' spoza Unii; rodzaj_klienta: 'MP', 'BraneMex' albo null;
-- zablokowany: kontrahent zablokowany (powod_blokady, data_blokady: dlaczego i od kiedy).
create table if not exists kontrahent (
    kontr_id        serial primary key,
    skrot           varchar(30) not null,
    nazwa           varchar(200),
    fiks            varchar(20),
    nip             varchar(20),
    rodzaj          char(1) not null default 'O',
    aktywny         boolean not null default true,
    nr_obslugi      int references uzytkownik,
    trasa_id        int references trasa,
    sposob_platnosci_id int references s_sposob_platnosci,
    filia_id        int references filia,
    adres           varchar(200),
    email           varchar(100),
    nr_profilu_rabat int,
    pochodzenie     char(1) not null default 'K',
    rodzaj_klienta  varchar(10),
    zablokowany     boolean not null default false,
    powod_blokady   varchar(200),
    data_blokady    date
);

-- przelicznik: mnożnik ceny zbytu w walucie innej niż domyślna.
create table if not exists prefiks (
    prefiks         varchar(10) primary key,
    nazwa           varchar(100),
    przelicznik     numeric(12,4) not null default 1
);

-- Dane startowe nowej bazy: filia i użytkownik startu programu (App.config: AktualnieWybranaFilia, Login),
-- waluta domyślna (WalutaDomyslna, też domyślna waluta cen artykułów) i po jednej pozycji słowników, które
-- formatki raportów wiążą z listami wyboru (pod Mono BindingSource nad pustym słownikiem rzuca wyjątek).
insert into filia (skrot, nazwa) select 'CEN', 'Centrala' where not exists (select 1 from filia);
insert into magazyn (filia_id, skrot, nazwa, glowny) select min(filia_id), 'MG', 'Magazyn główny', true from filia
    having not exists (select 1 from magazyn);
insert into uzytkownik (login, nazwisko_imie, skrot, admin) values ('admin', 'Administrator', 'ADM', 'T') on conflict (login) do nothing;
insert into waluta (symbol, nazwa) select 'PLN', 'Złoty polski' where not exists (select 1 from waluta);
insert into s_sposob_platnosci (symbol, nazwa) select 'P', 'Przelew' where not exists (select 1 from s_sposob_platnosci);
insert into trasa (kod, nazwa) select 'OW', 'Odbiór własny' where not exists (select 1 from trasa);
insert into prefiks (prefiks, nazwa) select 'OG', 'Ogólny' where not exists (select 1 from prefiks);

-- art_katalog_id: numer artykułu w katalogu online dostawcy; bez_gtu: null, gdy nie określono; regeneracja: artykuł regenerowany.
create table if not exists artykul (
    art_id          serial primary key,
    prefiks         varchar(10) not null,
    indeks          varchar(40) not null,
    indeks_2        varchar(40),
    nazwa           varchar(200),
    opis            text,
    kaucja          numeric(12,2),
    podstawowa_cena_zbytu numeric(12,2) not null default 0,
    nr_waluty_zbytu int not null default 1 references waluta,
    nr_stawki_vat   int references s_stawka_vat,
    nr_jednostki_miary int references s_jednostka_miary,
    nr_grupy_rabatowej int references grupa_rabatowa,
    id_dostawcy_wiodacego int references kontrahent,
    dostawca_wiodacy varchar(30),
    producent       varchar(50),
    nr_oryginalu    varchar(40),
    nr_dostawcy     varchar(40),
    nr_motonet      varchar(40),
    cena_bazowa     numeric(12,2),
    nr_waluty_bazowej int not null default 1 references waluta,
    rotacja         varchar(5),
    ilosc_w_opakowaniu numeric(12,3),
    ilosc_sprzedazna numeric(12,3),
    data_zalozenia  timestamp default now(),
    data_pierwszej_pz date,
    aktywny         char(1) not null default 'T',
    bank_zastawu    varchar(20),
    taryfa_celna    varchar(20),
    manager_uzyt_id int references uzytkownik,
    wyprzedaz       char(1) not null default 'N',
    waga            numeric(12,3),
    id_zastepnika   int references artykul,
    cena_detal_mp_pln numeric(12,2),
    automatyczne_wzd char(1) not null default 'N',
    art_katalog_id  int,
    kod_gtu         varchar(10),
    bez_gtu         boolean,
    mpp             boolean not null default false,
    usluga          boolean not null default false,
    regeneracja     boolean not null default false
);

-- Stan artykułu w magazynie.
create table if not exists artykul_magazyn (
    art_id          int not null references artykul,
    nr_magazynu     int not null references magazyn,
    stan_calkowity  numeric(12,3) not null default 0,
    stan_rezerwacji numeric(12,3) not null default 0,
    stan_wz         numeric(12,3) not null default 0,
    cena_zakupu_srednia numeric(12,2),
    lokalizacja     varchar(30),
    stan_minimalny  numeric(12,3),
    stan_maksymalny numeric(12,3),
    primary key (art_id, nr_magazynu)
);

-- typ: 'MP', 'EAN', 'UPC', 'PBR'.
create table if not exists artykul_kodkreskowy (
    art_id          int not null references artykul,
    kod_kreskowy    varchar(40) not null,
    typ             varchar(5) not null
);

-- Dokument sprzedaży; rodzaj: 'F' faktura, 'P' paragon, 'K' korekta; status 'W': korekta wprowadzana
-- (niezatwierdzona); numer_tabeli, data_tabeli: tabela kursów NBP, z której jest kurs; numer_xpertis:
-- numer dokumentu w systemie Xpertis; doksp_id_korygowany: dokument korygowany przez korektę.
create table if not exists dokument_sp (
    doksp_id        serial primary key,
    rodzaj          char(1) not null,
    numer           varchar(40) not null,
    data_wystawienia timestamp not null,
    kontr_id        int references kontrahent,
    filia_id        int references filia,
    uzyt_id         int references uzytkownik,
    netto           numeric(12,2) not null default 0,
    vat             numeric(12,2) not null default 0,
    nr_waluty       int references waluta,
    kurs            numeric(12,4) not null default 1,
    sposob_platnosci_id int references s_sposob_platnosci,
    termin_platnosci date,
    uwagi           text,
    status          char(1),
    numer_tabeli    varchar(20),
    data_tabeli     date,
    numer_xpertis   varchar(40),
    doksp_id_korygowany int references dokument_sp
);

-- Dokument magazynowy; rodzaj: 'Z' PZ, 'W' WZ, 'M' MM, '(' przyjęcie komisowe, 'D' WzD (towar z PZ
-- odłożony dla odbiorcy), 'B' brak (towar z PZ odłożony na brak odbiorcy), 'R' RZ (rezerwacja).
-- docelowo: akcja docelowa WZ (także jej pozycji): 'F' na fakturę, 'G' na przymiarkę, 'N' nieokreślona.
-- MM: nr_magazynu źródłowy, nr_magazynu_docelowego, dokmag_wz_id: WZ, dla której przesunięto towar.
create table if not exists dokument_mag (
    dokmag_id       serial primary key,
    rodzaj          char(1) not null,
    numer           varchar(40) not null,
    nr_magazynu     int references magazyn,
    kontr_id        int references kontrahent,
    data_wystawienia timestamp not null,
    uzyt_id         int references uzytkownik,
    doksp_id        int references dokument_sp,
    uwagi           text,
    docelowo        char(1) not null default 'N',
    nr_magazynu_docelowego int references magazyn,
    dokmag_wz_id    int references dokument_mag,
    data_skanowania timestamp,
    nr_faktury_dostawcy varchar(40),
    data_zakupu     date,
    nr_waluty       int references waluta,
    kurs            numeric(12,4) not null default 1
);

-- data_skanowania, uzyt_id_skanowania: wydanie pozycji WZ zeskanowane w magazynie; komis 'T': wydana ze stanu komisowego;
-- cena_zakupu: na PZ w walucie dokumentu; poz_id_pz: pozycja PZ, z której wydano towar.
create table if not exists pozycja (
    poz_id          serial primary key,
    dokmag_id       int not null references dokument_mag,
    art_id          int not null references artykul,
    ilosc           numeric(12,3) not null,
    ilosc_na_stanie numeric(12,3) not null default 0,
    cena            numeric(12,2) not null default 0,
    cena_zakupu     numeric(12,2),
    rabat           numeric(5,2) not null default 0,
    nr_stawki_vat   int references s_stawka_vat,
    docelowo        char(1) not null default 'N',
    data_skanowania timestamp,
    uzyt_id_skanowania int references uzytkownik,
    komis           char(1) not null default 'N',
    poz_id_pz       int references pozycja
);

-- Spłata należności lub zobowiązania wierz_id (wierzytelnosc); status 'S': skasowana; import: wczytana z importu.
create table if not exists splata (
    splata_id       serial primary key,
    data_splaty     timestamp not null,
    kwota           numeric(12,2) not null,
    uzyt_id         int references uzytkownik,
    sposob_platnosci_id int references s_sposob_platnosci,
    import          boolean not null default false,
    status          char(1) not null default 'A',
    wierz_id        int
);

-- Zamówienie do dostawcy; nr_magazynu: magazyn główny filii, do którego trafi towar.
create table if not exists zamowienie (
    zam_id          serial primary key,
    numer           varchar(40) not null,
    dostawca_id     int not null references kontrahent,
    dostawca_nazwa  varchar(200),
    uzyt_id         int references uzytkownik,
    nr_magazynu     int not null references magazyn,
    data_wystawienia timestamp not null default now()
);

-- rodzaj: 'D' pozycja zamówienia do dostawcy; kontr_id: odbiorca, dla którego zamówiono (null: na stan).
create table if not exists pozycja_zamowienia (
    pozzam_id       serial primary key,
    zam_id          int not null references zamowienie,
    art_id          int not null references artykul,
    nr_magazynu     int references magazyn,
    ilosc           numeric(12,3) not null,
    cena            numeric(12,2) not null default 0,
    rabat           numeric(5,2) not null default 0,
    rodzaj          char(1) not null,
    uwagi           text,
    kontr_id        int references kontrahent,
    ilosc_sprzedazna numeric(12,3)
);

-- Dane dostawcy z usługą sieciową (komis); mpf: dostawca domyślny tej usługi.
create table if not exists dostawca_online (
    dostawca_id     int primary key references kontrahent,
    mpf             boolean not null default false,
    komis_fiks      varchar(20),
    komis_cyvedor   varchar(20),
    komis_pin       varchar(20)
);

create table if not exists dostawca_online_ws (
    ws_id           serial primary key,
    dostawca_id     int not null references dostawca_online,
    adres           varchar(200) not null,
    aktywny         boolean not null default false
);

-- Dokumenty wg tras
-- dni_dostaw: dni tygodnia jako bity, 1 poniedziałek, 2 wtorek, 4 środa, ... 64 niedziela.
create table if not exists dostawa (
    dostawa_id      serial primary key,
    nazwa           varchar(50) not null,
    dni_dostaw      int not null default 0
);

-- Trasy obsługiwane przez dostawę.
create table if not exists dostawa_trasa (
    dostawa_id      int not null references dostawa,
    trasa_id        int not null references trasa,
    primary key (dostawa_id, trasa_id)
);

-- Magazyn
-- Stan artykułu w magazynie zapisany na początek bieżącego dnia (raport stanów, moment "początek dnia").
create table if not exists stan_magazynu_poczatek_dnia (
    art_id          int not null references artykul,
    nr_magazynu     int not null references magazyn,
    stan_calkowity  numeric(12,3),
    stan_depozytow  numeric(12,3),
    stan_wz         numeric(12,3),
    stan_pzw        numeric(12,3),
    towar_kaucjowany char(1),
    wartosc_kaucji  numeric(12,2),
    cena_zakupu_netto_pln numeric(12,2),
    cena_zbytu_netto numeric(12,2),
    waluta_zbytu    varchar(5),
    cena_zbytu_netto_pln numeric(12,2),
    stawka_vat      numeric(5,2),
    jednostka_miary varchar(10),
    grupa_rabatowa  varchar(50),
    id_grupy_rabatowej int,
    lokalizacja     varchar(30),
    nr_hbase        varchar(40),
    waluta_ceny_bazowej varchar(5),
    stan_minimalny  numeric(12,3),
    stan_maksymalny numeric(12,3),
    data_pierwszej_aktualizacji date,
    menedzer_produktu varchar(100),
    waga            numeric(12,3),
    cena_detal_mp_pln numeric(12,2),
    primary key (art_id, nr_magazynu)
);

-- Kod kreskowy zeskanowany przy liczeniu remanentu; kontr_id: brygada licząca; status: kod błędu
-- skanowania (-1 poprawny).
create table if not exists remanent_skan (
    skan_id         serial primary key,
    kod_kreskowy    varchar(40) not null,
    art_id          int references artykul,
    kontr_id        int references kontrahent,
    status          int not null,
    data            timestamp not null default now()
);

-- Rabaty: przedziały cenowe i rotacje kształtowania ceny, rabaty kontrahentów i profili rabatowych.
-- podgrupa_id: grupa, do której przedział należy zamiast gr_id; przedzial_cenowy_id 0 i rot_id 0: rabat na całą grupę.
create table if not exists przedzial_cenowy (
    przedzial_cenowy_id serial primary key,
    gr_id           int not null references grupa_rabatowa,
    podgrupa_id     int references grupa_rabatowa,
    rot_id          int not null default 0,
    cena_od         numeric(12,2) not null,
    cena_do         numeric(12,2) not null,
    wartosc_domyslna numeric(5,2) not null default 0
);

create table if not exists rotacja (
    rot_id          serial primary key,
    przedzial_cenowy_id int references przedzial_cenowy,
    nazwa_rotacji   varchar(50) not null,
    wartosc_domyslna numeric(5,2) not null default 0
);

create table if not exists rabat_kontrahenta (
    kontr_id        int not null references kontrahent,
    gr_id           int not null references grupa_rabatowa,
    przedzial_cenowy_id int not null default 0,
    rot_id          int not null default 0,
    wartosc         numeric(5,2) not null,
    primary key (kontr_id, gr_id, przedzial_cenowy_id, rot_id)
);

create table if not exists rabat_profilu (
    nr_profilu_rabat int not null,
    gr_id           int not null references grupa_rabatowa,
    przedzial_cenowy_id int not null default 0,
    rot_id          int not null default 0,
    wartosc         numeric(5,2) not null,
    primary key (nr_profilu_rabat, gr_id, przedzial_cenowy_id, rot_id)
);

-- Logowanie do PB; wylogowany: 'T' program zamknięty zwykłym wylogowaniem.
create table if not exists logowanie (
    logowanie_id    serial primary key,
    uzyt_id         int not null references uzytkownik,
    data            timestamp not null,
    data_wylogowania timestamp,
    pc              varchar(50),
    wersja          varchar(20),
    wylogowany      char(1) not null default 'N',
    system_operacyjny varchar(100)
);

-- Rozliczenia
-- Należność od kontrahenta albo zobowiązanie wobec niego (zobowiazanie), w walucie nr_waluty po kursie kurs;
-- rodzaj: 'F' faktura, 'K' korekta, 'Z' zaliczka (w raporcie zobowiązań ze znakiem ujemnym);
-- doksp_id: dokument sprzedaży należności; dokmag_id: dokument magazynowy (WZ, PZ); import: 'T' zakup z importu.
create table if not exists wierzytelnosc (
    wierz_id        serial primary key,
    zobowiazanie    boolean not null default false,
    rodzaj          char(1) not null default 'F',
    kontr_id        int not null references kontrahent,
    filia_id        int not null references filia,
    doksp_id        int references dokument_sp,
    dokmag_id       int references dokument_mag,
    numer           varchar(40) not null,
    nr_fakt_dostawcy varchar(40),
    data_wystawienia timestamp not null,
    termin_platnosci date,
    netto           numeric(12,2) not null default 0,
    vat             numeric(12,2) not null default 0,
    nr_waluty       int references waluta,
    kurs            numeric(12,4) not null default 1,
    sposob_platnosci_id int references s_sposob_platnosci,
    faktor          varchar(100),
    import          char(1) not null default 'N',
    uwagi           text
);

-- Skasowane dokumenty
-- Skasowane rekordy: co skasowano, kto i kiedy. rodzaj: 'D' dostawa (PZ), 'R' rezerwacja, 'W' pozycja WZ,
-- 'S' skanowana pozycja WZ, 'B' brak, 'Z' pozycja odpięta od WzD, 'P' pozycja przygotowana, 'L' spłata.
-- numer: numer dokumentu (PZ, RZ, WZ, WzD, dokumentu spłaty); wartosc: cena pozycji albo kwota spłaty;
-- rodzaj_dok: 'F' lub 'P' dokumentu pozycji przygotowanej; internet: rezerwacja złożona przez internet;
-- data_utworzenia: utworzenia rekordu (spłaty: data spłaty).
create table if not exists skasowanie (
    skas_id         serial primary key,
    rodzaj          char(1) not null,
    filia_id        int references filia,
    kontr_id        int references kontrahent,
    art_id          int references artykul,
    ilosc           numeric(12,3),
    wartosc         numeric(12,2),
    numer           varchar(40),
    numer_zd        varchar(40),
    numer_pz        varchar(40),
    rodzaj_dok      char(1),
    internet        boolean not null default false,
    data_utworzenia timestamp,
    uzyt_utw        int references uzytkownik,
    data_skasowania timestamp not null default now(),
    uzyt_skas       int references uzytkownik,
    uwagi           text
);

-- Kody GTU na dokumentach
-- Kod GTU (JPK) oznaczony na dokumencie sprzedaży (doksp_id) albo na PZ (dokmag_id).
create table if not exists dokument_gtu (
    gtu_id          serial primary key,
    doksp_id        int references dokument_sp,
    dokmag_id       int references dokument_mag,
    kod             varchar(10) not null
);

-- Moto Profit
-- Historia segmentu kontrahenta w programie Moto Profit; data_do: null, gdy segment obowiązuje nadal.
create table if not exists kontrahent_motoprofit (
    kmp_id          serial primary key,
    kontr_id        int not null references kontrahent,
    segmentmotoprofit varchar(50) not null,
    mnoznikmotoprofit numeric(6,2) not null,
    data_od         date not null,
    data_do         date
);

-- Sprzedaż utracona
-- Zapytanie klienta o artykuł, którego nie udało się sprzedać (np. brak na stanie).
create table if not exists sprzedaz_utracona (
    su_id           serial primary key,
    data            timestamp not null default now(),
    art_id          int not null references artykul,
    kontr_id        int references kontrahent,
    ilosc           numeric(12,3) not null,
    cena            numeric(12,2),
    przyczyna       varchar(100),
    uzyt_id         int references uzytkownik
);

-- Towar na lokalizację
-- Towar leżący w lokalizacji magazynu (artykuł może leżeć w kilku); domyślna lokalizacja artykułu
-- to artykul_magazyn.lokalizacja.
create table if not exists artykul_lokalizacja (
    art_id          int not null references artykul,
    nr_magazynu     int not null references magazyn,
    lokalizacja     varchar(30) not null,
    ilosc           numeric(12,3) not null default 0,
    primary key (art_id, nr_magazynu, lokalizacja)
);

-- Log sprawdzeń stanu/ceny
-- Sprawdzenie stanu i ceny artykułu przez odbiorcę w sklepie internetowym: data, ilość, o którą pytał,
-- oraz podany mu stan i cena.
create table if not exists sprawdzenie_stanu_ceny (
    sprawdzenie_id  serial primary key,
    data            timestamp not null default now(),
    kontr_id        int not null references kontrahent,
    art_id          int not null references artykul,
    ilosc           numeric(12,3) not null,
    stan            numeric(12,3),
    cena            numeric(12,2)
);
