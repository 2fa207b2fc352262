/*
 * Detects expressions in text and resolves either a single expression or the expressions inside a
 * text against an Office file. Initialize is part of the contract beside detection and resolution.
 */
using Melrotra.Office.Interface;

namespace Melrotra.Office.Controller.Expressions
{
	public interface IExpressionResolver
	{
		void Initialize();
		bool ContainsExpression(string text);
		string ResolveExpression(string expression, IOfficeFile officeFile);
		string ResolveExpressionInText(string text, IOfficeFile officeFile);
	}
}
