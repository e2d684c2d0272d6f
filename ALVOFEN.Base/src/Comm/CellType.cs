/*
 * Lists cell kinds; NONE is the zero default value.
 */
using System;

namespace ALVOFEN.Base.Comm
{
    public enum CellType
    {
        NONE,
        Amt,
        Price,
        Qty,
        Text,
        DateTime,
        Date,
        TextCenter,
        Int
    }
}
