/*
 * Wraps an XOD connection. Adding or removing a JB handler goes straight to the host's VD event,
 * OB forwards to QE and MB forwards to GE. Incoming CE messages reach KB subscribers only while PB
 * is true. PB starts true, LB clears it and NB sets it again, so delivery can pause without anyone
 * unsubscribing.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;
   using System.Runtime.CompilerServices;

   public sealed class MPD : KXF, IDisposable
   {
      private readonly XOD host;
      private Action<Byte[]> onReceived;
      private Boolean active;

      public MPD(XOD connection)
      {
         // The empty starting delegate lets OnHostReceived call onReceived without a null check,
         // even after every KB handler has been removed.
         onReceived = delegate { };

         host = connection;
         PB = true;

         connection.CE += OnHostReceived;
      }

      public event Action JB
      {
         add
         {
            host.VD += value;
         }

         remove
         {
            host.VD -= value;
         }
      }

      public event Action<Byte[]> KB
      {
         add
         {
            onReceived += value;
         }

         remove
         {
            onReceived -= value;
         }
      }

      public void Dispose()
      {
         // Removing the CE handler before MB means no later host message reaches this wrapper's
         // subscribers.
         host.CE -= OnHostReceived;
         MB();
      }

      public void LB()
      {
         PB = false;
      }

      public void MB()
      {
         host.GE();
      }

      public void NB()
      {
         PB = true;
      }

      public void OB(Byte[] message)
      {
         host.QE(message);
      }

      public Boolean PB
      {
         get
         {
            return active;
         }
         set
         {
            active = value;
         }
      }

      private void OnHostReceived(Byte[] message)
      {
         if (!PB)
         {
            return;
         }

         onReceived(message);
      }
   }
}
