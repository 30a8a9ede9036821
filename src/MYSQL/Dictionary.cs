/*
 * Declares an empty class whose constructor takes no arguments and does nothing.
 */
using System.Collections.Generic;

namespace RaldeVik.MYSQL
{
    class Dictionary
    {
        public Dictionary()
        { 
        
        }
    }
}
