// The admin pages' calls in place. A form inside an element with data-list posts through fetch, and
// the answer of its action (the last part of the button's or the form's URL) fills the page: Edit's
// form opens in .editor, Save, Delete and Sync reload .list from data-list (where it names one),
// Filter's rows fill .list, ConnectTo<prefix> fills
// the <prefix>.Database field's choices, GenerateApiKey fills the button's data-field, CheckDb's
// text is an error. The button's data-done is shown on success, data-failed on 401, and
// data-confirm is asked first; any other failure shows the server's error text in .status. A GET form
// (a download) is left to the browser.
document.addEventListener('submit', async event => {
    const page = event.target.closest('[data-list]');
    if (!page || event.target.method === 'get') return;
    event.preventDefault();
    const form = event.target, button = event.submitter, texts = button?.dataset ?? {};
    if (texts.confirm && !confirm(texts.confirm)) return;
    const url = button?.getAttribute('formaction') ?? form.getAttribute('action');
    const action = url.split('/').pop();
    const status = page.querySelector('.status');
    status.className = 'status';
    status.textContent = '…';
    try {
        const response = await fetch(url, { method: 'POST', body: new FormData(form) });
        const text = await response.text();
        if (!response.ok) throw new Error(response.status === 401 && texts.failed || errorText(text) || response.statusText);
        if (action === 'CheckDb' && text) throw new Error(text);
        if (action === 'Edit') page.querySelector('.editor').innerHTML = text;
        if (action === 'Save') page.querySelector('.editor')?.replaceChildren();
        if (['Save', 'Delete', 'Sync'].includes(action) && page.dataset.list)
            page.querySelector('.list').innerHTML = await (await fetch(page.dataset.list)).text();
        if (action === 'Filter') page.querySelector('.list').innerHTML = text;
        if (action.startsWith('ConnectTo')) fillDatabases(form.elements[action.replace('ConnectTo', '') + '.Database'], JSON.parse(text));
        if (action === 'GenerateApiKey') form.elements[texts.field].value = text;
        status.textContent = texts.done ?? '';
    } catch (error) {
        status.className = 'status error';
        status.textContent = error.message;
    }
});

// A ModelState answer is {"field": ["message", ...]}; other answers are shown as they are.
function errorText(text) {
    try { return Object.values(JSON.parse(text)).flat().join(' '); } catch { return text; }
}

// The server's databases become the field's choices, and the first one its value while it is empty.
function fillDatabases(field, databases) {
    field.list.replaceChildren(...databases.map(name => new Option(name)));
    if (!field.value && databases.length) field.value = databases[0];
}

// Puts a row at the top of the table for each message the SignalR hub sends; cells gives the row's texts.
function listen(hub, table, cells) {
    const connection = new signalR.HubConnectionBuilder().withUrl(hub).withAutomaticReconnect().build();
    connection.on('ReceiveMessage', message => {
        const row = document.querySelector(table + ' tbody').insertRow(0);
        for (const value of cells(message)) row.insertCell().textContent = value ?? '';
    });
    connection.start().catch(error => document.querySelector(table).createCaption().textContent = error.message);
}
