using System;
using System.IO;
using System.Transactions;
using Tallatix.BusinessComponents.Core.Objects;
#pragma warning disable 1591
namespace Tallatix.Fehlzeiten.DocumentsTableGenerated.Manager.Pro
{
	/*====================================================================
	  Classname: UkdocumentEntityManagerPro
	--------------------------------------------------------------------*/
	/// <summary>
	/// This class inherits all functionality from it's base
	/// </summary>
	/// <remarks>
	/// If you want additional behaviour, just add some methods and properties to this class.
	/// If you want to change the behaviour of inherited methods,
	/// just override the implementing base class members.
	/// 
	/// </remarks>
	public class UkdocumentEntityManagerPro : UkdocumentEntityManagerBase
	{
		/// <see cref="UkdocumentEntityManagerBase.RegisterDocumentByItemId" />
#pragma warning disable 1573
		public override void RegisterDocumentByItemId(string relativePath, string permanentId, string itemId, string userFileName)
#pragma warning restore 1573
		{
			if (permanentId == null)
				throw new ArgumentNullException("permanentId");
			using (var document = CreateDocument())
			{
				document.Kennung = itemId;
				// An empty permanentId falls back to the item id, so a document registered without
				// one is found under its item id. Null is rejected above instead.
				document.PermanentId = permanentId.Length > 0 ? permanentId : itemId;
				document.FileName = ToCryptedName(relativePath);
				document.Save();
			}
		}

		/// <summary>
		/// normalizes the given path to a crypt file name (*.crypted)
		/// </summary>
#pragma warning disable 1573
		private static string ToCryptedName(string path)
#pragma warning restore 1573
		{
			// Ordinal search anywhere in the path, not only at the end: "a.crypted.pdf" is kept as
			// is, while "a.pdf" becomes "a.pdf.crypted".
			if (path.LastIndexOf(".crypted", StringComparison.Ordinal) < 0)
			{
				return path + ".crypted";
			}
			return path;
		}

		/// <see cref="UkdocumentEntityManagerBase.RegisterDocumentsMapItemIdToPermanentId" />
		public override int RegisterDocumentsMapItemIdToPermanentId(string itemId, string permanentId)
		{
			var eQ = new Valvavel.Core.Persistence.SqlQuery.EntityQuery();
			int cnt = 0;

			eQ.WherePhrase.Terms.Add(Valvavel.Core.Persistence.SqlQuery.WhereTerm.CreateCompare(
				Valvavel.Core.Persistence.SqlQuery.SqlExpression.FieldInfo(DocumentEntity.Fields.Kennung),
				Valvavel.Core.Persistence.SqlQuery.SqlExpression.String(itemId),
				Valvavel.Core.Persistence.SqlQuery.CompareOperator.Equal));
			// Every document with this item id gets the permanent id, each saved separately; the
			// result counts the saves, 0 when none match.
			foreach (var entity in new Valvavel.Core.Persistence.EntityAccessor<DocumentEntity>().LoadEntities(eQ))
			{
				using (var ep = new DefaultPersister<DocumentEntity>(entity))
				{
					using (var doc = new Document(Instance, ep))
					{
						doc.PermanentId = permanentId;
						doc.Save();
						++cnt;
					}
				}
			}
			return cnt;
		}

		/// <see cref="UkdocumentEntityManagerBase.RetrieveDocumentsFromPermanentId" />
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public override DocumentCollection RetrieveDocumentsFromPermanentId(string permanentId)
		{
			DocumentCollection docCol = null;
			try
			{
				docCol = new DocumentCollection(this);

				var eQ = new Valvavel.Core.Persistence.SqlQuery.EntityQuery();
				eQ.WherePhrase.Terms.Add(Valvavel.Core.Persistence.SqlQuery.WhereTerm.CreateCompare(
					Valvavel.Core.Persistence.SqlQuery.SqlExpression.FieldInfo(DocumentEntity.Fields.PermanentId),
					Valvavel.Core.Persistence.SqlQuery.SqlExpression.String(permanentId),
					Valvavel.Core.Persistence.SqlQuery.CompareOperator.Equal));
				foreach (var entity in new Valvavel.Core.Persistence.EntityAccessor<DocumentEntity>().LoadEntities(eQ))
				{
					using (var ep = new DefaultPersister<DocumentEntity>(entity))
					{
						using (var doc = new Document(Instance, ep))
						{
							docCol.Add(doc);
						}
					}
				}
				return docCol;
			}
			catch (Exception)
			{
				// Any failure while loading yields null instead of a partial collection; the
				// partly filled collection is disposed first.
				if (docCol != null)
					docCol.Dispose();
				return null;
			}
		}

		/// <see cref="UkdocumentEntityManagerBase.UnregisterDocument" />
		public override void UnregisterDocument(string permanentId, string fileName)
		{
			// RetrieveDocumentsFromPermanentId returns null on any failure, which would make the
			// foreach throw.
			using (var documents = RetrieveDocumentsFromPermanentId(permanentId))
			{
				foreach (var document in documents)
				{
					var docName = Path.GetFileName(fileName);
					var checkName = Path.GetFileName(document.FileName);
					// Stored names carry the ".crypted" suffix added at registration, so a caller
					// passing the plain name "x.pdf" still matches a stored "x.pdf.crypted".
					// Directories are ignored on both sides.
					if (docName == checkName || docName + ".crypted" == checkName)
						document.Delete();
				}
			}
		}

		/// <see cref="UkdocumentEntityManagerBase.AddDocument" />
		public override void AddDocument(string relativePath, string permanentId, string kennung, string fileName)
		{
			RegisterDocumentByItemId(relativePath, permanentId, kennung, fileName);
		}

		/// <summary>
		/// Standardkonstruktor
		/// </summary>
		public UkdocumentEntityManagerPro()
		{
			Name = "Pro";
		}

		/// <see cref="UkdocumentEntityManagerBase.CreateDocument" />
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
		public override IDocument CreateDocument()
		{
			// Marked new so that Save inserts a row rather than updating one.
			var doc = new Document(Instance, new DefaultPersister<DocumentEntity>());
			doc.MarkNew();
			// Attaches events for document saving and document deleting.
			doc.SavingEvent += OnDocumentSaving;
			doc.ApproveDeleteEvent += OnDocumentApproveDelete;
			return doc;
		}

		private static void OnDocumentSaving(object sender, EventArgs args)
		{
		}

		private static void OnDocumentApproveDelete(object sender, ApproveEventArgs args)
		{
			// If we already are in a transaction, we leave it as it is and will use the existing one.
			if (Transaction.Current != null)
				return;

			var document = (Document)sender;

			// We will not yet delete the document.
			args.Approval = Approval.DoNotDelete;

			// This is the first level transaction, all nested ones will go into this one.
			using (var scopedTransaction = new TransactionScope())
			{
				// Only runs when no ambient transaction exists; inside an outer one the handler
				// returns early and the approval is left as it came in. The entity row is deleted
				// here inside its own scope, so the delete commits on its own.
				try
				{
					document.Persister.ShallowDelete();
				}
				catch (Valvavel.Core.Persistence.EntityDeleteException)
				{
					// Leave the object intact in case of an exception.
					// the UI now must deal with this.
					args.Approval = Approval.Approve;
				}
				// Completed on both paths, so an EntityDeleteException does not roll back anything
				// else done in this scope; the approval was switched to Approve for that case.
				scopedTransaction.Complete();
			}

		}


	}
}

#pragma warning restore 1591
