/*
 * Holds the thread-pool workers that each turn one RequestData into one request to the Cisco
 * proxy. Every worker checks that the state object is a RequestData, copies the fields its
 * operation needs into a request object, sends it with rd.Config, logs any status other than 200
 * OK and then closes the response. Each body sits inside try/catch, so every exception is logged
 * and none escapes the pool thread, where an unhandled one would end the process. Answer is the
 * only worker that calls another one: it runs Redirect synchronously before it answers.
 */
using System;
using System.Net;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    class CiscoCallActions
    {
        /// <summary>
        /// Tag for every log line written by the workers below, so their errors can be told apart
        /// from CallController's request logs.
        /// </summary>
        private const string logId = "CiscoCallActions";

        #region Dial
        /// <summary>
        /// Takes object and returns void to match WaitCallback, which lets CallController queue it
        /// directly. The request carries the user, the destination, the source address and the
        /// terminal name; CallController's Dial fills the last two with empty strings.
        /// </summary>
        public static void Dial(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                // The as cast gives null for a missing or wrongly typed state object, and the
                // worker then returns without sending anything or writing any log line.
                if (rd == null)
                {
                    return;
                }

                DialRequest dr = new DialRequest();
                dr.User = rd.User;
                dr.Destination = rd.Destination;
                dr.SourceAddress = rd.SourceAddress;
                dr.TerminalName = rd.TerminalName;

                // If SendRequest returned null, the status check below would throw a
                // NullReferenceException, which the catch would log.
                HttpWebResponse httpWebResponse = dr.SendRequest(rd.Config);
                // Only exactly 200 counts as success. A 202 or 204 that arrives as a response is
                // logged here as an error, with the request's fields, even though the proxy
                // answered.
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/DialRequest responce status code: {0}. For User: {1}, Destination: {2}, SourceAddress: {3}, TerminalName: {4}", httpWebResponse.StatusCode, rd.User, rd.Destination, rd.SourceAddress, rd.TerminalName), null);
                }                
                // Close runs after both a success and an error status, releasing the connection.
                // An exception thrown between SendRequest and this line skips it.
                httpWebResponse.Close();
            }
            catch (Exception ex)
            {
                 // Catches every exception, including failures to reach the proxy, so the pool
                 // thread finishes normally; this log entry is the only trace the failed request
                 // leaves.
                 Log.LogExceptionLowLevel(logId, "CUXRequest/DialRequest Exception", ex, null);
            }
        }
        #endregion

        #region DialUser
        /// <summary>
        /// Identical in flow to Dial and copies the same four fields, but it sends a
        /// DialUserRequest instead of a DialRequest.
        /// </summary>
        public static void DialUser(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                DialUserRequest dur = new DialUserRequest();
                dur.User = rd.User;
                dur.Destination = rd.Destination;
                dur.SourceAddress = rd.SourceAddress;
                dur.TerminalName = rd.TerminalName;

                HttpWebResponse httpWebResponse = dur.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/DialUserRequest responce status code: {0}. For User: {1}, Destination: {2}, SourceAddress: {3}, TerminalName: {4}", httpWebResponse.StatusCode, rd.User, rd.Destination, rd.SourceAddress, rd.TerminalName), null);
                }
                httpWebResponse.Close();
              
             }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/DialUserRequest Exception", ex, null);
            }
        }
        #endregion

        #region Hangup
        /// <summary>
        /// Sends only the user and the call id; CallController's End is the method that queues this
        /// worker.
        /// </summary>
        public static void Hangup(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                HangupRequest hr = new HangupRequest();
                hr.User = rd.User;
                hr.CallId = rd.CallId;

                HttpWebResponse httpWebResponse = hr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/HangupRequest responce status code: {0}. For User: {1}, CallId: {2}", httpWebResponse.StatusCode, rd.User, rd.CallId), null);
                }
                httpWebResponse.Close();
                              
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/HangupRequest Exception", ex, null);
            }
        }
        #endregion
        #region Hold
        /// <summary>
        /// Takes the same two fields as Hangup. Resume uses the same call id to take the call off
        /// hold again.
        /// </summary>
        public static void Hold(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                HoldRequest hr = new HoldRequest();
                hr.User = rd.User;
                hr.CallId = rd.CallId;

                HttpWebResponse httpWebResponse = hr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/HoldRequest responce status code: {0}. For User: {1}, CallId: {2}", httpWebResponse.StatusCode, rd.User, rd.CallId), null);
                }
                httpWebResponse.Close();

            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/HoldRequest Exception", ex, null);
            }
        }
        #endregion

        #region Redirect
        /// <summary>
        /// Runs either from the pool or directly from Answer on that worker's thread. Because it
        /// catches its own exceptions, a failed redirect never stops Answer from sending its
        /// answer.
        /// </summary>
        public static void Redirect(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                RedirectRequest rr = new RedirectRequest();
                rr.User = rd.User;
                rr.Destination = rd.Destination;
                rr.CallId = rd.CallId;

                HttpWebResponse httpWebResponse = rr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/RedirectRequest responce status code: {0}. For User: {1}, Destination: {2}, CallId: {3}", httpWebResponse.StatusCode, rd.User, rd.Destination, rd.CallId), null);
                }
                httpWebResponse.Close();
              
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/RedirectRequest", ex, null);
            }
        }
        #endregion

        #region Transfer
        /// <summary>
        /// Reads CallId1 and CallId2 and ignores CallId, joining the two calls named by
        /// CallController's TransferConsult.
        /// </summary>
        public static void Transfer(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                TransferRequest tr = new TransferRequest();
                tr.User = rd.User;
                tr.CallId1 = rd.CallId1;
                tr.CallId2 = rd.CallId2;

                HttpWebResponse httpWebResponse = tr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/TransferRequest responce status code: {0}. For User: {1}, CallId1: {2}, CallId2: {3}", httpWebResponse.StatusCode, rd.User, rd.CallId1, rd.CallId2), null);
                }
                httpWebResponse.Close();
                              
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/TransferRequest", ex, null);
            }
        }
        #endregion
        #region TransferDirect
        /// <summary>
        /// Queued by CallController's TransferBlind; it sends the call id with the target number
        /// taken from Destination.
        /// </summary>
        public static void TransferDirect(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                TransferDirectRequest tdr = new TransferDirectRequest();
                tdr.User = rd.User;
                tdr.Destination = rd.Destination;
                tdr.CallId = rd.CallId;

                HttpWebResponse httpWebResponse = tdr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/TransferDirectRequest responce status code: {0}. For User: {1}, Destination: {2}, CallId: {3}", httpWebResponse.StatusCode, rd.User, rd.Destination, rd.CallId), null);
                }
                httpWebResponse.Close();

            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/TransferDirectRequest", ex, null);
            }
        }
        #endregion

        #region TransferDirectUser
        /// <summary>
        /// Copies the same three fields as TransferDirect but sends a TransferDirectUserRequest
        /// instead.
        /// </summary>
        public static void TransferDirectUser(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                TransferDirectUserRequest tdu = new TransferDirectUserRequest();
                tdu.User = rd.User;
                tdu.Destination = rd.Destination;
                tdu.CallId = rd.CallId;

                HttpWebResponse httpWebResponse = tdu.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/TransferDirectUserRequest responce status code: {0}. For User: {1}, Destination: {2}, CallId: {3}", httpWebResponse.StatusCode, rd.User, rd.Destination, rd.CallId), null);
                }
                httpWebResponse.Close();

            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/TransferDirectUserRequest", ex, null);
            }
        }
        #endregion

        #region Answer
        /// <summary>
        /// Serves CallController's Pick. It may send two requests in sequence, a redirect and then
        /// the answer, both using the same CallId.
        /// </summary>
        public static void Answer(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                // The string comparison is by value. For example, User a with OtherUser b first
                // redirects as b to Destination and then answers as a, while User a with OtherUser
                // a answers straight away. A null OtherUser differs from a non-null User, so it
                // still takes the redirect path.
                if (rd.User != rd.OtherUser)
                {
                    // The redirect carries the other user, the destination and the call to move.
                    RequestData rdOut = new RequestData();
                    rdOut.Config = rd.Config;
                    rdOut.User = rd.OtherUser;
                    rdOut.Destination = rd.Destination;
                    rdOut.CallId = rd.CallId;
                    
                    // This call is synchronous, so the redirect has finished, or its failure has
                    // been logged, before the answer below is sent.
                    CiscoCallActions.Redirect(rdOut);
                }

                // The answer always uses rd.User and the original CallId, whether or not a
                // redirect ran and whether or not it succeeded.
                AnswerRequest ar = new AnswerRequest();
                ar.User = rd.User;
                ar.CallId = rd.CallId;

                HttpWebResponse httpWebResponse = ar.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/AnswerRequest responce status code: {0}. For User: {1}, CallId: {2}", httpWebResponse.StatusCode, rd.User, rd.CallId), null);
                }
                httpWebResponse.Close();
                             
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/AnswerRequest", ex, null);
            }
        }
        #endregion

        #region Resume
        /// <summary>
        /// Sends the user and the call id, the same pair Hold sends, for the call to be taken off
        /// hold.
        /// </summary>
        public static void Resume(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                ResumeRequest rr = new ResumeRequest();
                rr.User = rd.User;
                rr.CallId = rd.CallId;

                HttpWebResponse httpWebResponse = rr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/ResumeRequest responce status code: {0}. For User: {1}, CallId: {2}", httpWebResponse.StatusCode, rd.User, rd.CallId), null);
                }
                httpWebResponse.Close();
               
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/ResumeRequest", ex, null);
            }
        }
        #endregion

        #region DTMF
        /// <summary>
        /// Sends the tones from Dtmf unchanged, together with the call id of the call that receives
        /// them.
        /// </summary>
        public static void DTMF(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                DTMFRequest dr = new DTMFRequest();
                dr.User = rd.User;
                dr.Dtmf = rd.Dtmf;
                dr.CallId = rd.CallId;

                HttpWebResponse httpWebResponse = dr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/DTMFRequest responce status code: {0}. For User: {1}, DTMF: {2}, CallId: {3}", httpWebResponse.StatusCode, rd.User, rd.Dtmf, rd.CallId), null);
                } 
                httpWebResponse.Close();
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/DTMFRequest", ex, null);
            }
        }
        #endregion

        #region ForwardSet
        /// <summary>
        /// Queued by CallController's ForwardSet for the Unspecified and Calendar forward levels;
        /// SourceAddress arrives as an empty string from that path.
        /// </summary>
        public static void ForwardSet(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                ForwardSetRequest dr = new ForwardSetRequest();
                dr.User = rd.User;
                dr.Destination = rd.Destination;
                dr.SourceAddress = rd.SourceAddress;

                // This log line is written before sending, so the attempt and its values are
                // recorded even when the send then throws.
                Log.LogOkLowLevel(logId, string.Format("ForwardSet. User = {0}, Destination = {1}, SourceAddress = {2}", rd.User, rd.Destination, rd.SourceAddress), null);
               
                HttpWebResponse httpWebResponse = dr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("ForwardSet. CUXRequest responce status code: {0}. For User: {1}, Destination: {2}, SourceAddress: {3}", httpWebResponse.StatusCode, rd.User, rd.Destination, rd.SourceAddress), null);
                } 
                httpWebResponse.Close();
             }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/ForwardSetRequest", ex, null);
            }
        }
        #endregion

        #region ForwardCancel
        /// <summary>
        /// Sends only the user and the source address; the request carries no destination.
        /// </summary>
        public static void ForwardCancel(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                ForwardCancelRequest dr = new ForwardCancelRequest();
                dr.User = rd.User;
                dr.SourceAddress = rd.SourceAddress;

                HttpWebResponse httpWebResponse = dr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/FowardCancelRequest responce status code: {0}. For User: {1}, SourceAddress: {2}", httpWebResponse.StatusCode, rd.User, rd.SourceAddress), null);
                } 
                httpWebResponse.Close();
             
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/ForwardCancelRequest", ex, null);
            }
        }
        #endregion

        #region PermanentForwardSet
        /// <summary>
        /// Reached in two ways: from CallController's ForwardSet with an empty source address, and
        /// from its PermanentForwardSet with a caller-supplied one.
        /// </summary>
        public static void PermanentForwardSet(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                PermanentForwardSetRequest dr = new PermanentForwardSetRequest();
                dr.User = rd.User;
                dr.Destination = rd.Destination;
                dr.SourceAddress = rd.SourceAddress;

                HttpWebResponse httpWebResponse = dr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/PermanentFowardSetRequest responce status code: {0}. For User: {1}, Destination: {2}, SourceAddress: {3}", httpWebResponse.StatusCode, rd.User, rd.Destination, rd.SourceAddress), null);
                }
                httpWebResponse.Close();
               
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/PermanentForwardSetRequest", ex, null);
            }
        }
        #endregion
        #region PermanentForwardCancel
        /// <summary>
        /// Like ForwardCancel, it sends only the user and the source address, here through a
        /// PermanentForwardCancelRequest.
        /// </summary>
        public static void PermanentForwardCancel(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                PermanentForwardCancelRequest dr = new PermanentForwardCancelRequest();
                dr.User = rd.User;
                dr.SourceAddress = rd.SourceAddress;

                HttpWebResponse httpWebResponse = dr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/PermanentFowardCancelRequest responce status code: {0}. For User: {1}, SourceAddress: {2}", httpWebResponse.StatusCode, rd.User, rd.SourceAddress), null);
                } 
                httpWebResponse.Close();
             
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/PermanentForwardCancelRequest", ex, null);
            }
        }
        #endregion

        #region BreakthoughForward
        /// <summary>
        /// Queued when BreakthroughForward is called with active set to true. Only User and
        /// SourceAddress go into the request, so the Destination and Active values in rd are not
        /// read.
        /// </summary>
        public static void BreakthoughForward(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                BreakthroughForwardRequest dr = new BreakthroughForwardRequest();
                dr.User = rd.User;
                dr.SourceAddress = rd.SourceAddress;

                HttpWebResponse httpWebResponse = dr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/BreakthoughForwardRequest responce status code: {0}. For User: {1}, SourceAddress: {2}", httpWebResponse.StatusCode, rd.User, rd.SourceAddress), null);
                } 
                httpWebResponse.Close();
             
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/BreakthoughForwardRequest", ex, null);
            }
        }
        #endregion

        #region BreakthoughCancel
        /// <summary>
        /// Queued when BreakthroughForward is called with active set to false. It sends the same
        /// two fields through a BreakthroughCanelRequest.
        /// </summary>
        public static void BreakthoughCancel(object obj)
        {
            try
            {
                RequestData rd = obj as RequestData;

                if (rd == null)
                {
                    return;
                }

                BreakthroughCanelRequest dr = new BreakthroughCanelRequest();
                dr.User = rd.User;
                dr.SourceAddress = rd.SourceAddress;

                HttpWebResponse httpWebResponse = dr.SendRequest(rd.Config);
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Log.LogErrorLowLevel(logId, string.Format("CUXRequest/BreakthoughCancelRequest responce status code: {0}. For User: {1}, SourceAddress: {2}", httpWebResponse.StatusCode, rd.User, rd.SourceAddress), null);
                }
                httpWebResponse.Close();
               
            }
            catch (Exception ex)
            {
                 Log.LogExceptionLowLevel(logId, "CUXRequest/BreakthoughCancelRequest", ex, null);
            }
        }
        #endregion
        
    }
}
