/*
 * Forwards each message unchanged to EltaVikLib.SigmaLog through a static Log method.
 */
using EltaVikDrawLib;

namespace UCDraw 
{
    public class Logger
    {
        public static void Log(string msg)
        {
            EltaVikLib.SigmaLog(msg);
        }
    }
}
