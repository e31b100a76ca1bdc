/*
 * Exposes the current local time through one static property.
 */
using System;

namespace Iris.IfxLite
{
    public static class DateTimeProvider
    {
        public static DateTime Now => DateTime.Now;
    }
}
