/*
 * Loads every permission, ordered by code, into Permission objects. Each column goes through
 * ToString, so a SQL null becomes an empty string rather than null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.Ogolne.Models;

namespace SelroTro.Zwrotnica
{
    public class ZWUprawnienia
    {
        public IEnumerable<Permission> QueryPermissions()
        {
            return ZWBaza.ZwrocTabele("select nr_uprawnienia, kod, opis from uprawnienie order by kod").Rows.Cast<DataRow>()
                .Select(dr => new Permission { Number = dr["nr_uprawnienia"].ToString(), Code = dr["kod"].ToString(), Description = dr["opis"].ToString() })
                .ToList();
        }
    }
}
