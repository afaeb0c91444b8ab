/*
 * Declares lookups returning attribute lists, either all of them or filtered by type, each taking
 * an inherit flag.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal interface IAttributeProvider
    {
        IList<Attribute> GetAttributes(bool inherit);

        IList<Attribute> GetAttributes(Type attributeType, bool inherit);
    }
}
