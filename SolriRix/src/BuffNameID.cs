/*
 * Maps the effect-slot "ID" values of the buff table to the buff class that the skill effects
 * create with Activator.
 */
using System;
using System.Collections.Generic;


    internal static class BuffNameID
    {
        /// <summary>
        /// Filled once by the static constructor. An id that is not listed throws
        /// KeyNotFoundException when looked up.
        /// </summary>
        public static Dictionary<int, Type> IDNameTable;

        static BuffNameID()
        {
            Dictionary<int, Type> table = new Dictionary<int, Type>();
            table.Add(1, typeof(BuffSlow));
            table.Add(3, typeof(BuffFreeze));
            table.Add(4, typeof(BuffMultiplyHit));
            table.Add(5, typeof(BuffAbosorbDamage));
            table.Add(6, typeof(BuffImprovedProp));
            table.Add(8, typeof(BuffBurn));
            table.Add(9, typeof(BuffStun));
            table.Add(11, typeof(BuffDontMove));
            IDNameTable = table;
        }
    }
