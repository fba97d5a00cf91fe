// Stand-in services for DocFiller, on loopback only (runs and tests; no outside server is called):
//  - the declension web service: GET /russian/declension?s=...&format=json
//    (names with the npm package petrovich, other phrases word by word with the npm package az);
//  - the DataFlex API under /api: organizations by INN and banks by BIK from data.json (made-up entries),
//    AI completions as a plain stand-in (no model runs: the answer is built from the request),
//    and the licence check, which ALWAYS refuses (403).
// Start: npm start (or node server.js); port from env PORT, default 5055.
'use strict';
const http = require('http');
const path = require('path');
const petrovich = require('petrovich');
const Az = require('az');
const data = require('./data.json');

const CASES = { 'Р': 'gent', 'Д': 'datv', 'В': 'accs', 'Т': 'ablt', 'П': 'loct' };
const PCASES = { gent: 'genitive', datv: 'dative', accs: 'accusative', ablt: 'instrumental', loct: 'prepositional' };

// Gender from the patronymic (null: not a patronymic, so the text is no full name): petrovich's
// detection, kept to patronymic endings ("страна" ends in "на" too).
function gender(patronymic) {
  if (!/(ич|вна|чна)$/i.test(patronymic)) return null;
  const g = petrovich.detect_gender(patronymic);
  return g === 'androgynous' ? null : g;
}

// Keep the original capitalisation: first letter's case, or all capitals.
function likeOriginal(orig, word) {
  if (orig.length > 1 && orig === orig.toUpperCase() && orig !== orig.toLowerCase()) return word.toUpperCase();
  const f = orig[0];
  return (f === f.toUpperCase() && f !== f.toLowerCase() ? word[0].toUpperCase() : word[0]) + word.slice(1);
}

// A phrase: the words up to and including the head noun are declined (adjectives, participles, nouns in the
// nominative keep their own gender and number); the words after it (dependent words) and unparsed ones stay.
function declinePhrase(text, cas) {
  const tokens = text.split(/(\s+)/);
  const plan = [];
  let animate = false;
  for (let i = 0; i < tokens.length; i += 2) {
    const w = tokens[i];
    if (!w || !/^[а-яё-]+$/i.test(w)) continue;
    const ps = Az.Morph(w).filter((x) => x.tag.nomn && !x.tag.Fixd && (x.tag.NOUN || x.tag.ADJF || x.tag.PRTF));
    // An adjective before another word is taken as one (not as a substantivised noun).
    const p = (i + 2 < tokens.length && ps.find((x) => !x.tag.NOUN)) || ps[0];
    if (!p) { if (plan.length) break; continue; }
    plan.push([i, p]);
    if (p.tag.NOUN) { animate = !!p.tag.anim; break; }
  }
  for (const [i, p] of plan) {
    const g = [cas, p.tag.plur ? 'plur' : 'sing'];
    if (!p.tag.plur && !p.tag.NOUN) g.push(['masc', 'femn', 'neut'].find((x) => p.tag[x]));
    if (cas === 'accs' && !p.tag.NOUN && (p.tag.masc || p.tag.plur)) g.push(animate ? 'anim' : 'inan');
    const f = p.inflect(g.filter(Boolean)) || p.inflect(g.slice(0, 2));
    if (f) tokens[i] = likeOriginal(tokens[i], String(f));
  }
  return tokens.join('');
}

function declension(s) {
  const words = s.trim().split(/\s+/);
  const g = words.length === 3 && words.every((w) => /^[а-яё -]+$/i.test(w)) ? gender(words[2]) : null;
  const out = {};
  for (const [key, cas] of Object.entries(CASES)) {
    if (g) {
      const r = petrovich({ last: words[0], first: words[1], middle: words[2], gender: g }, PCASES[cas]);
      out[key] = [r.last, r.first, r.middle].join(' ');
    } else out[key] = declinePhrase(s, cas);
  }
  if (g) {
    out['ФИО'] = { 'Ф': words[0], 'И': words[1], 'О': words[2] };
    out['род'] = g === 'male' ? 'Мужской' : 'Женский';
  }
  return out;
}

// INN check digits: 10 digits one, 12 digits two (official weights).
function checkDigit(s, w) { return w.reduce((a, x, i) => a + x * +s[i], 0) % 11 % 10; }
function validINN(inn) {
  if (/^\d{10}$/.test(inn)) return checkDigit(inn, [2, 4, 10, 3, 5, 9, 4, 6, 8]) === +inn[9];
  if (/^\d{12}$/.test(inn)) {
    return checkDigit(inn, [7, 2, 4, 10, 3, 5, 9, 4, 6, 8]) === +inn[10]
      && checkDigit(inn, [3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8]) === +inn[11];
  }
  return false;
}

function send(res, status, body) {
  const text = JSON.stringify(body);
  res.writeHead(status, { 'Content-Type': 'application/json; charset=utf-8', 'Content-Length': Buffer.byteLength(text) });
  res.end(text);
}

function readJson(req, cb) {
  const chunks = [];
  req.on('data', (c) => chunks.push(c));
  req.on('end', () => {
    let body = null;
    try { body = JSON.parse(Buffer.concat(chunks).toString('utf8')); } catch (e) { body = null; }
    cb(body && typeof body === 'object' ? body : {});
  });
}

function handle(req, res) {
  const url = new URL('http://127.0.0.1' + req.url);
  const p = url.pathname.replace(/\/+$/, '');
  let m;
  if (req.method === 'GET' && p === '/russian/declension') {
    const s = url.searchParams.get('s');
    if (!s || !s.trim()) return send(res, 400, { message: 'Пустой текст для склонения' });
    return send(res, 200, declension(s.trim()));
  }
  if (req.method === 'GET' && (m = p.match(/^\/api\/organizations(?:\/|$)([^/]*)$/))) {
    const inn = m[1];
    if (!validINN(inn)) return send(res, 400, { message: 'Некорректный ИНН' });
    const org = data.organizations[inn];
    return org ? send(res, 200, org) : send(res, 404, { message: 'Организация не найдена' });
  }
  if (req.method === 'GET' && (m = p.match(/^\/api\/banks(?:\/|$)([^/]*)$/))) {
    const bik = m[1];
    if (!/^04\d{7}$/.test(bik)) return send(res, 400, { message: 'Некорректный БИК' });
    const bank = data.banks[bik];
    return bank ? send(res, 200, bank) : send(res, 404, { message: 'Банк не найден' });
  }
  if (req.method === 'POST' && p === '/api/ai/completions') {
    return readJson(req, (b) => {
      const content = typeof b.content === 'string' ? b.content.trim() : '';
      if (!content) return send(res, 400, { message: 'Пустой запрос' });
      const sys = typeof b.system_content === 'string' ? b.system_content.trim() : '';
      send(res, 200, [{ answer: `Ответ на запрос «${content}»` + (sys ? `, с учётом: ${sys}` : '') }]);
    });
  }
  if (req.method === 'POST' && p === '/api/license/check') {
    req.resume();
    return req.on('end', () => send(res, 403, { message: 'Лицензия не подтверждена' }));
  }
  req.resume();
  send(res, 404, { message: `Нет такого маршрута: ${req.method} ${url.pathname}` });
}

const dicts = path.join(path.dirname(require.resolve('az')), '..', 'dicts');
Az.Morph.init(dicts, (err) => {
  if (err) { console.error('az dictionaries failed to load:', err); process.exit(1); }
  const port = Number(process.env.PORT) || 5055;
  http.createServer((req, res) => {
    try { handle(req, res); } catch (e) { send(res, 500, { message: String(e && e.message || e) }); }
  }).listen(port, '127.0.0.1', () => console.log(`DocFiller stand-in services on http://127.0.0.1:${port}`));
});
