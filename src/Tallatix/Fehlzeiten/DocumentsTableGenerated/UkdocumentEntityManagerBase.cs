using Tallatix.BusinessComponents.Core.Objects;
using System;

namespace Tallatix.Fehlzeiten.DocumentsTableGenerated
{
   /// <summary>
   /// Die abgeleitete Klasse für den Entity-Manager der Entity "Ukdocument" stellt die Funktionalität für die GI-Verarbeitung bereit. 
   /// </summary>
   public abstract class UkdocumentEntityManagerBase : BusinessObjectManagerBase, IUkdocumentEntityManager{
      /// <summary>
      /// Deklaration der Variable zum dispose
      /// </summary>
      private bool _isDisposed = false;
      /// <summary>
      /// Abstrakte Methode zur Bereitstellung der Applikationslogik der abgeleiteten Klasse UkdocumentEntityManager.
      /// </summary>
      /// <param name="relativePath">
      /// <para>Relativer Pfad auf die Datei.</para>
      /// </param>
      /// <param name="permanentId">
      /// <para>Permanente Entitykennung.</para>
      /// </param>
      /// <param name="itemId">
      /// <para>Itemkennung.</para>
      /// </param>
      /// <param name="userFileName">
      /// <para>Dateiname des Benutzers.</para>
      /// </param>
      /// <resume>
      /// Abstrakte Methode zur Bereitstellung der Applikationslogik des Entity-Managers UkdocumentEntityManager.
      /// </resume>
      abstract public void RegisterDocumentByItemId(string relativePath, string permanentId, string itemId, string userFileName);
      /// <summary>
      /// Abstrakte Methode zur Bereitstellung der Applikationslogik der abgeleiteten Klasse UkdocumentEntityManager.
      /// </summary>
      /// <param name="itemId">
      /// <para>Itemkennung.</para>
      /// </param>
      /// <param name="permanentId">
      /// <para>Permanente Entitykennung.</para>
      /// </param>
      /// <returns>
      /// <para>Anzahl der betroffenen DAtensätze.</para>
      /// </returns>
      /// <resume>
      /// Abstrakte Methode zur Bereitstellung der Applikationslogik des Entity-Managers UkdocumentEntityManager.
      /// </resume>
      abstract public int RegisterDocumentsMapItemIdToPermanentId(string itemId, string permanentId);
      /// <summary>
      /// Abstrakte Methode zur Bereitstellung der Applikationslogik der abgeleiteten Klasse UkdocumentEntityManager.
      /// </summary>
      /// <param name="permanentId">
      /// <para>Permanente Entitykennung.</para>
      /// </param>
      /// <returns>
      /// <para>Entity-Collection vom Typ "DocumentCollection".</para>
      /// </returns>
      /// <resume>
      /// Abstrakte Methode zur Bereitstellung der Applikationslogik des Entity-Managers UkdocumentEntityManager.
      /// </resume>
      abstract public DocumentCollection RetrieveDocumentsFromPermanentId(string permanentId);
      /// <summary>
      /// Abstrakte Methode zur Bereitstellung der Applikationslogik der abgeleiteten Klasse UkdocumentEntityManager.
      /// </summary>
      /// <param name="permanentId">
      /// <para>Permanente Entitykennung.</para>
      /// </param>
      /// <param name="fileName">
      /// <para>Dateiname.</para>
      /// </param>
      /// <resume>
      /// Abstrakte Methode zur Bereitstellung der Applikationslogik des Entity-Managers UkdocumentEntityManager.
      /// </resume>
      abstract public void UnregisterDocument(string permanentId, string fileName);
      /// <summary>
      /// Abstrakte Methode zur Bereitstellung der Applikationslogik der abgeleiteten Klasse UkdocumentEntityManager.
      /// </summary>
      /// <param name="relativePath">
      /// <para>Relativer Dateipfad.</para>
      /// </param>
      /// <param name="permanentId">
      /// <para>Permanente Entitykennung.</para>
      /// </param>
      /// <param name="kennung">
      /// <para>Kennung.</para>
      /// </param>
      /// <param name="fileName">
      /// <para>Dateiname.</para>
      /// </param>
      /// <resume>
      /// Abstrakte Methode zur Bereitstellung der Applikationslogik des Entity-Managers UkdocumentEntityManager.
      /// </resume>
      abstract public void AddDocument(string relativePath, string permanentId, string kennung, string fileName);
      /// <summary>
      /// Abstrakte Methode zur Erzeugung der Entity .
      /// </summary>
      /// <returns>
      /// <para>
      /// Liefert ein Objekt vom Typ Document zurück.
      /// </para>
      /// </returns>
      /// <resume>
      /// <para>
      /// Abstrakte Methode zur Erzeugung der Entity Ukdocument eines Ukdocument-Objekts.
      /// </para>
      /// </resume>
      abstract public IDocument CreateDocument();
      /// <summary>
      /// Resource allocation and release method.<br />
      /// </summary>
      /// <resume> 
      /// <para> 
      /// Diese Methode reserviert und gibt Ressourcen frei. 
      /// </para>
      /// </resume> 
      public void Dispose()
      {
         // to make the function of Dispose() able to call from anywhere
         Dispose(true);
         // tell the GC that the Finalize process no longer needed
         GC.SuppressFinalize(this);
      }
      /// <summary>
      /// Resource allocation and release method.<br />
      /// </summary>
      /// <resume> 
      /// <para> 
      /// Diese Methode reserviert und gibt Ressourcen frei. 
      /// </para>
      /// </resume> 
      protected virtual void Dispose(bool disposing)
      {
         // to check if its already been disposed, exit if so
         if (!_isDisposed)
         {
            // disposing is true only when the call comes from Dispose(). A call with false, as
            // from a finalizer, must not touch other managed objects, since they may already have
            // been finalized. This branch releases nothing here, so a derived manager that holds
            // disposable members releases them in its own override and then calls this one.
            if (disposing)
            {
               // cleanup managed objects by calling their dispose() methods
            }
         }
         // The flag is set whether or not the block ran, so repeated Dispose calls do nothing
         // further. It is private, so a derived class cannot read it and keeps its own flag if it
         // needs to skip a second cleanup.
         _isDisposed = true;
      }
   }
}
