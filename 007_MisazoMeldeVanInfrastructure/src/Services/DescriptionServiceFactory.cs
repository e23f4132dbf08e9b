/*
 * Builds a description service bound to one budget and one work code. Each service wraps a
 * DescriptionTemplate created from those inputs. PopulateBudget forwards a budget to that
 * template. AddDescriptionText runs the generator over the template and writes the plain and RTF
 * output into the budget's description text.
 */
using System;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Xml.Description;

namespace Misazo.MeldeVan.Infrastructure.Services;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

public class DescriptionServiceFactory : IDescriptionServiceFactory
{
    public DescriptionServiceFactory(IDescriptionGenerator descriptionGenerator, IJsonSerializer jsonSerializer)
    {
        _descriptionGenerator = descriptionGenerator;
        _jsonSerializer = jsonSerializer;
    }

    public IDescriptionService Create(Budget budget, WorkCode workCode)
    {
        return new DescriptionService(budget, workCode, _descriptionGenerator, _jsonSerializer);
    }

    private readonly IDescriptionGenerator _descriptionGenerator;
    private readonly IJsonSerializer _jsonSerializer;

    /// <summary>
    /// Declares IDescriptionTemplate, but the generator is handed the wrapped template rather than
    /// this instance.
    /// </summary>
    private class DescriptionService : IDescriptionService, IDescriptionTemplate
    {
        public DescriptionService(Budget budget, WorkCode workCode, IDescriptionGenerator descriptionGenerator, IJsonSerializer jsonSerializer)
        {
            _descriptionGenerator = descriptionGenerator;
            _template = new DescriptionTemplate(jsonSerializer, budget, workCode);
        }

        public void PopulateBudget(Budget budget)
        {
            _template.PopulateBudget(budget);
        }

        public void AddDescriptionText(Budget budget)
        {
            // A missing text gets a new version 7 Guid, and the foreign key is set to the same Id
            // so the two stay in step.
            if (budget.DescriptionText is null)
            {
                budget.DescriptionText = new Text { Id = Guid.CreateVersion7() };
                budget.DescriptionTextId = budget.DescriptionText.Id;
            }

            // The template was built from the constructor's budget, which need not be the budget
            // passed to this method.
            var result = _descriptionGenerator.GenerateDescription(_template);
            budget.DescriptionText.Plain = result.Plain;
            budget.DescriptionText.Rtf = result.Rtf;
        }

        private readonly IDescriptionGenerator _descriptionGenerator;

        private readonly DescriptionTemplate _template;
    }
}
