using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.Ogolne.Models;

namespace SelroTro.Zwrotnica
{
    public class ZWUprawnienia
    {
        public IEnumerable<Permission> QueryPermissions()
        {
            throw new NotImplementedException();
        }
    }
}
