/*
 * Tests that a lookup request reads its key through a pinned character pointer, and that socket
 * errors cast straight into TCPError.
 */
using System.Net.Sockets;
using OCAPIServer;
using Xunit;

public unsafe class DefinitionTests
{
    [Fact]
    public void LookupRequestReadsPinnedKey()
    {
        string key = "AXIS_X";
        // The pointer is valid only while pinned, so the request must be built and read inside
        // this block.
        fixed (char* text = key)
        {
            var request = new MMI_Request_ResMgr_RemoteLookup { lpszKey = text, nLength = key.Length };
            Assert.Equal(key, new string(request.lpszKey, 0, request.nLength));
        }
    }

    [Fact]
    public void SocketErrorsCastIntoTCPError()
    {
        // The cast works only if TCPError members share SocketError's numeric values.
        Assert.Equal(TCPError.WSAEINTR, (TCPError)SocketError.Interrupted);
        Assert.Equal(TCPError.WSAECONNRESET, (TCPError)SocketError.ConnectionReset);
    }
}
