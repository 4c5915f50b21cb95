/*
 * Carries one HTTP download's request, response, response stream and a reusable 10240-byte read
 * buffer between the asynchronous callbacks that receive it as their state.
 */
using System;
using System.Net;
using System.Text;
using System.IO;

public class RequestState // Holds state of request 
{
    const int m_buffetSize = 10240;
    public StringBuilder m_requestData;
    public byte[] m_bufferRead;
    public HttpWebRequest m_request;
    public HttpWebResponse m_response;
    public Stream m_streamResponse;
    public RequestState()
    {
        m_bufferRead = new byte[m_buffetSize];  
        m_requestData = new StringBuilder(String.Empty);  
        m_request = null;
        m_streamResponse = null;
    }
}
