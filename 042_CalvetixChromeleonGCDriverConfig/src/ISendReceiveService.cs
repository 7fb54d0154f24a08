/*
 * Sends one string and returns the string received in reply.
 */
using System;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    public interface ISendReceiveService
    {
        String SendReceive(String input);
    }
}
